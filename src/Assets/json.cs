using System;
using UnityEngine;

[Serializable]
public class PlaceholderBehaviour : MonoBehaviour
{
	public PlaceholderBehaviour(){



		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
	}
	
	
	public virtual void Start(){
		
		
		
		
		
		
	}
	
	
	public virtual void Update(){
		
		
		
		
		
	}
	
	
}
