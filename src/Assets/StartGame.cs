/*
 * At scene start, finds the white ball, enables the MouseOrbit on cam and starts the ball's
 * Restart coroutine.
 */
using System;
using UnityEngine;

[Serializable]
public class StartGame : MonoBehaviour
{
	
	
	
	
	public GameObject cam;
	
	public GameObject menucam;
	
	public whiteball whiteBall;

	
	public GameObject cue;
	
	
	public whiteball cueadust1;
	
	
	
	
	
	
	
	public virtual void Start()
{
	

	

		// Overrides any inspector value. If no object named white exists, Find returns null and
		// this line throws.
		whiteBall= ((whiteball)GameObject.Find("white").GetComponent(typeof(whiteball)));
		
		
	
		((MouseOrbit)cam.GetComponent(typeof(MouseOrbit))).enabled=true;
		


		StartCoroutine (whiteBall.Restart ());
	
		

		
		

}
	
	
	
	
	
	
	public virtual void Update(){
		
		
		
		
		
	}

}
