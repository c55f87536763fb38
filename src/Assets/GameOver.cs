/*
 * Shows or hides the game-over window together with all its children. Start and Update are empty,
 * so this does nothing unless another script calls these methods.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
	
	public GameObject gameover_guiwindow;
	
	
	
	
	public virtual void Start(){
		
		
	}
	
	
	public virtual void Update(){
		
		
	}
	
	
	
	public virtual void GameOverShow(){
		
		this.gameover_guiwindow.SetActiveRecursively(true);
	}
	
	
	
	
	public virtual void GameOverHide(){
		
		
		this.gameover_guiwindow.SetActiveRecursively(false);
		
		
		
		
		
		
	}
	
	
	
	
	
	
	
	
}
