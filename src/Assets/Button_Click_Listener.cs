/*
 * Handles menu and in-game buttons: mode choice, restart, pause and resume, camera zoom and the
 * quit panel. It shares static flags such as is_Oneplayer, ispause and isZoom with other scripts.
 * Pausing stops time on a delay, and resuming and restarting set Time.timeScale back to 1 so a
 * loaded or resumed scene runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Click_Listener : MonoBehaviour{


	public AudioClip click_BtnSound;
	public whiteball whiteballforce;
	public GameObject onpause_guiwindow;
	public GameObject gameover_guiwindow;
	[NonSerialized]
	public static bool is_Oneplayer=true;

	[NonSerialized]
	public static bool ispause;
	[NonSerialized]
	public static bool isZoom;
	
	[NonSerialized]
	public static bool isMusicOn=true;
	



	



	
	
	
	public virtual void Start(){
		
		ispause=false;
		
		
		
		
	}


	
	public bool quit = true;
	
	public GameObject quitPanel;
	
	public virtual void Update(){
		
		
		
		
		
		// Escape only opens or closes the quit panel in the first scene of the build, level 0.
		if (Input.GetKeyUp(KeyCode.Escape) && Application.loadedLevel==0) {


			
			OnQuit ();
			
			
		}
		
		
		
		
		
		
		
		
		
	}

	
	public virtual void OnMouseEnter(){
		
		
		
		
	}

	
	
	
	public virtual void OnMouseExit(){
		
		
		
	}
	
	
	public virtual void OnMouseUp(){
		
		
		
		
		
	}


	
	
	/// <summary>
	/// timeScale is reset because a pause may have left it at 0, which would freeze the reloaded
	/// scene.
	/// </summary>
	public virtual void ButtonRestart(){

		Application.LoadLevel("game");
	
		this.onpause_guiwindow.SetActive(false);
		this.gameover_guiwindow.SetActive(false);
		Time.timeScale=1;




	}
	
	
	
	
	
	public virtual void ButtonPractice(){
		is_Oneplayer=true;
		Application.LoadLevel("game");
		Debug.Log ("hahahahahahahahahah");
		
	}

	public virtual void Button2Player(){
		
		is_Oneplayer=false;
		
		
		Application.LoadLevel("game");
		
		
		
	}
	
	
	public virtual void ButtonRetry(){

		Time.timeScale=1;
		this.onpause_guiwindow.active=false;
		this.gameover_guiwindow.active=false;
		Application.LoadLevel("game");
		
	}
	
	


	/// <summary>
	/// Acts as a toggle: a second press while paused resumes the game instead.
	/// </summary>
	public virtual void  ButtonPause(){

			if(ispause)
			{
				this.ButtonResume();
			}
			else{
				ispause=true;
				// adscall at 0.3s fires before timestops at 0.8s, while time still runs. Invoke
				// waits in scaled time, so a call scheduled after the stop would not fire until
				// time resumed.
				this.Invoke("timestops",0.8f);
				this.onpause_guiwindow.active=true;
				this.Invoke("adscall",0.3f);
			}


	}


	public virtual void timestops()
{
	Time.timeScale=0;
}
	public virtual void adscall()
{
			AdsAPI.Instance.MainMenuAD();
}

	
	public virtual void ButtonResume(){

		


		Time.timeScale = 1;
		// Without cancelling, a resume within 0.8s of pausing would let the pending timestops
		// freeze the resumed game.
		this.CancelInvoke("timestops");
		this.onpause_guiwindow.active=false;
		ispause=false;
		
		
		
	}
	
	
	
	public virtual void ButtonMainmenu(){

		Time.timeScale = 1;
		Application.LoadLevel("MainMenu");
		
		this.onpause_guiwindow.active=false;
		
		
		
	}

	public virtual void ButtonCamtop(){
		
		
		// Both branches flip isZoom first, then start CamZoom, so the coroutine starts with the
		// flag already holding its new value.
		if(isZoom){
			isZoom=false;
			StartCoroutine	(this.whiteballforce.CamZoom());
		}
		else{
			isZoom= true;
			StartCoroutine (this.whiteballforce.CamZoom());
			
		}
		
		
		
	}
	
	

	
	
	
	
	
	
	/// <summary>
	/// quit true means the panel is hidden. Each call flips it, so Escape alternates between
	/// showing the panel (with an ad) and hiding it.
	/// </summary>
	public virtual void OnQuit(){
		
		if (this.quit) {
			Debug.Log("cominggggggggggggggggggg");
			this.Invoke("adscall",0.3f);
			this.quitPanel.SetActive(true);
			this.quit = false;
		} else {
			this.quit = true;
			this.quitPanel.SetActive(false);
	}
	

	}
	
	
	
	
	
	
	
	
	
	public virtual void Yes(){
		Application.Quit ();
		
		
	}

	

	
	
	
	
	
	
	
	
	
	/// <summary>
	/// True only on Android or iOS players. The editor and desktop builds return false.
	/// </summary>
	public virtual bool IsMobile(){
		return (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer);
		
		
	}
	
	
	
	
	
	
	
	
	
	
	
}
