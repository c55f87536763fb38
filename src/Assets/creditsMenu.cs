/*
 * Starts the main menu music by message when the scene loads, and goes back to the MainMenu scene
 * when Escape is released.
 */
using System;
using UnityEngine;

[Serializable]
public class creditsMenu : MonoBehaviour
{
	
	
	
	
	public GUITexture credit;
	
	
	
	
	public virtual void Start()
{
	
	
	
	// Throws if no object named MainMenuMusic is in the scene.
	GameObject.Find("MainMenuMusic").SendMessage("MainMenuMusicOn");
}
	
	
	
	public virtual void Update(){
		
		
		
		
		if(Input.GetKeyUp(KeyCode.Escape)){
			
			
			
			Application.LoadLevel("MainMenu");
			
			
			
			
		}
		
		
	}
	
	
	
	
	
	
	
}
