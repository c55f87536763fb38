/*
 * Starts or stops this object's AudioSource. MouseOrbit reaches GameMusicOn by message.
 */
using System;
using UnityEngine;

[Serializable]
public class GameMusic : MonoBehaviour{
	
	
	
	
	
	
	
	
	public virtual void GameMusicOn(){
		
		
		this.audio.Play();
	}
	
	
	public virtual void GameMusicOff(){
		
		
		this.audio.Stop();
		
	}
	
	
	
	
	
}
