/*
 * When clicked, sends a Credits message to menucam; a menu component there answers by playing the
 * credits camera animation.
 */
using System;
using UnityEngine;

[Serializable]
public class creditsButton : MonoBehaviour
{
	
	
	
	
	
	
	public GameObject menucam;
	
	
	
	
	
	
	
	public virtual void OnMouseDown(){
		
		
		
		menucam.SendMessage("Credits");
		
	}
	
	
	public virtual void Update(){
		
		
		
	}
	
	
}
