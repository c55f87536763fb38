/*
 * Plays a victory or defeat clip on the required AudioSource, stopping any clip already playing.
 * resetGame only stops playback.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent (typeof(AudioSource))]
public class ResultSoundPlayer : MonoBehaviour
{
	public AudioClip audioVictory;
	public AudioClip audioDefeat;
	public float volumeVictory = 2;
	public float volumeDefeat = 2;

	public virtual void playSoundOfVictory(bool isVictory){
		if (audio.isPlaying) {
			audio.Stop ();
		}	
		// One bool picks both clip and volume, so the two always match.
		audio.clip= isVictory ? this.audioVictory : this.audioDefeat ;
		audio.volume= isVictory ? this.volumeVictory : this.volumeDefeat ;
		audio.Play ();
	}

	public virtual void resetGame(){
		if (audio.isPlaying) {
			audio.Stop ();
		}
	}
	
	
	
}
