/*
 * A component whose Start and Update are empty, so attaching it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class PlaceholderBehaviour : MonoBehaviour
{
	
	
	public virtual void Start(){
		
		
		
		
		
		
	}
	
	
	public virtual void Update(){
		
		
		
		
		
	}
	
	
}
