/*
 * Mutes or unmutes all audio by setting the global listener volume to 0 or 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Music : MonoBehaviour{
	
	
	
	
	
	
	
	
	public virtual void StopMusic(){
		
		AudioListener.volume=0;
	}
	
	
	
	
	public virtual void PlayMusic(){
		
		AudioListener.volume=1;
	}
	
	
	
}
