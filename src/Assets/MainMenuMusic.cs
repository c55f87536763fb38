/*
 * Starts or stops this object's AudioSource. creditsMenu reaches MainMenuMusicOn by message.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuMusic : MonoBehaviour{
	
	
	
	
	
	public virtual void MainMenuMusicOn(){
		
		
		this.audio.Play();
	}
	
	
	public virtual void MainMenuMusicOff(){
		
		
		this.audio.Stop();
		
	}
	
	
	
	
	
}
