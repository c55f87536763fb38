/*
 * Holds inspector references to two cameras, the white ball and the cue. Its Start, OnMouseDown
 * and Update are empty, so it does nothing at run time.
 */
using System;
using UnityEngine;

[Serializable]
public class StartButton : MonoBehaviour{
	
	
	
	
	
	
	
	public GameObject cam;
	
	
	
	
	
	
	public GameObject menucam;
	
	
	public whiteball whiteBall;
	
	
	public GameObject cue;
	
	public whiteball cueadust1;
	
	
	
	
	
	
	
	
	public virtual void Start(){
		
		
		
	}
	
	
	
	public virtual void OnMouseDown(){
		
		
		
	}
	
	
	
	
	
	
	
	
	public virtual void Update(){
		
		
		
		
		
	}
	
	
	
	
	
	
}
