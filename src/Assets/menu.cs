/*
 * Runs the main menu intro: it plays this object's audio, a half-second-delayed one-shot clip, and
 * a full-screen fade texture. OnGUI moves alpha each call in the direction fadeDir gives. fadeIn
 * sets that direction toward clear and, after three seconds, pushes the white ball along X.
 * Credits switches the camera animation.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class menu : MonoBehaviour
{
	
	public GameObject white;
	
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public float drawDepth = -1000f;
	
	private float alpha =  1f;
	private int fadeDir = -1;


	public AudioClip animationsound;

	
	
	
	public virtual void Start(){
		Debug.Log("MainMenu");
		
		StartCoroutine (AudioSound ());
		
		audio.Play ();
		
		alpha= 1;
		StartCoroutine (fadeIn ());
	}
	
	
	
	public virtual void Update(){
		
		
	}
	
	
	public virtual void OnGUI(){
		// Alpha changes by fadeSpeed times deltaTime in fadeDir's direction and is held within 0
		// to 1. For example, with deltaTime 0.02 and fadeSpeed 0.3, it drops by 0.006 per call.
		alpha+= fadeDir*fadeSpeed*Time.deltaTime;
		alpha= Mathf.Clamp01(alpha);
		
	
	
		Color color= GUI.color;
		color.a =this.alpha;
		 GUI.color =color;
		
		
		// A depth of -1000 draws this texture above GUI elements drawn with a higher depth.
		GUI.depth =(int)drawDepth;
		
		
		
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height),fadeOutTexture);
		
	
	}

	public virtual IEnumerator fadeIn(){
		fadeDir = -1;
		
		
		
		yield return new WaitForSeconds(3);
		
		this.white.rigidbody.AddForce(new Vector3(1000,0,0));
		
	
		
	}
	
	/// <summary>
	/// Turns the fade back toward opaque and destroys this menu object after one second.
	/// </summary>
	public virtual IEnumerator fadeOut(){
		fadeDir = 1;
		
		yield return new WaitForSeconds(1);
		
		
		Destroy(this.gameObject);
		
	}
	
	
	
	

	
	
	
	
	public virtual void Credits(){
		
		
		this.animation.CrossFade("Menu_camera_creditsRun",0.2f);
		
		
	}
	
	public virtual IEnumerator  AudioSound(){
		
		
		yield return new WaitForSeconds(0.5f);
		
		
		
		this.audio.PlayOneShot(animationsound);
		
		
		
	}
}
