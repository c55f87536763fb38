/*
 * Keeps a persistent sound setting in PlayerPrefs and applies it as the global listener volume. It
 * shows exactly one of two buttons to match the setting. Start seeds defaults on first run and
 * then applies the saved "sound" value. MusicOnOff flips the static flag, the volume and the saved
 * value together.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuSoundOnOff : MonoBehaviour{
	
	
	
	[NonSerialized]
	public static bool is_Sound_On;
	
	
	public AudioClip click;
	
	
	
	
	
	

	public GameObject soundOnBtn;

	public GameObject soundOffBtn;



	
	
	
	public virtual void Start(){


	// A missing key reads as 0, so this branch runs only until the marker is written. It also
	// seeds sound and currentCar to 1.
	if(PlayerPrefs.GetInt("is_first time game install ")==0)
			{
			
			PlayerPrefs.SetInt("is_first time game install ",1);
			
			//for sound 
			PlayerPrefs.SetInt("sound",1);
			
			
			is_Sound_On = true;
			
			//for car
			PlayerPrefs.SetInt ("currentCar", 1);

}


		
		
		
		// Only 1 means on; any other stored value turns sound off.
		if(PlayerPrefs.GetInt("sound")==1){
			is_Sound_On =true;
			PlayMusic();
		}else{
			is_Sound_On =false;
			StopMusic();
			
		}
		
		
	
		
		
		if(is_Sound_On){
			
			soundOffBtn.SetActive(false);
			soundOnBtn.SetActive(true);
			
			
			
		}else{
			
			soundOffBtn.SetActive(true);
			soundOnBtn.SetActive(false);
			
			
			
		}
		
		
		
		
		
		
	}
	
	
	public virtual void Update(){
		
		

		
		
		
		
		
	}
	
	
	public virtual void StopMusic(){
		// AudioListener.volume mutes every sound in the scene, not only music.
		AudioListener.volume = 0.0f;
	}
	
	
	public virtual void PlayMusic(){
		AudioListener.volume = 1.0f;
	}
	
	
	public virtual void MusicOnOff(){
		
		
		if(is_Sound_On==true){
			
			
			
			is_Sound_On =false;
			
			
			
			
			
			
			StopMusic();
			
			
			
			
			
			
			// Plays through this object's AudioSource, so the component needs one.
			this.audio.PlayOneShot(this.click);
			
			
			PlayerPrefs.SetInt("sound",0);
			
			
			
		}else{
			
			
			
			is_Sound_On =true;
			
			
			
			
			
			PlayerPrefs.SetInt("sound",1);
			
			
			
			
			
			
			
			
			PlayMusic();
			
			
			
			
			
			
			
		}
		
		
		
		
		
		// Re-syncs the buttons so the visible one always matches the flag just set.
		if(is_Sound_On){
			
			
			soundOffBtn.SetActive(false);
			
			
			
			soundOnBtn.SetActive(true);
			
			
		}else{
			
			
			soundOffBtn.SetActive(true);
			
			
			
			soundOnBtn.SetActive(false);
			
			
			
		}
		
		
		
		
		
	}
	
	
	public virtual bool IsMobile(){
		return (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer);
		
		
	}
	
	
	
	
	
}
