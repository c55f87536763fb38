using System;
using UnityEngine;

[Serializable]
public class GameMusic : MonoBehaviour{
	
	
	
	
	
	
	public GameMusic(){
		
		
		
		
		
		
		
		
		
		
		
		
	}
	
	
	public virtual void GameMusicOn(){
		
		
		this.audio.Play();
	}
	
	
	public virtual void GameMusicOff(){
		
		
		this.audio.Stop();
		
	}
	
	
	
	
	
}
