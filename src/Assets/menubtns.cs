/*
 * Drives the shoot button. While shootdeactive is true the button shows, and holding it makes
 * Update call whiteballforce.Force every frame. A press unlocks the ball's rigidbody, and a
 * release fires the shot and locks vertical position again.
 */
using System;
using UnityEngine;

[Serializable]
public class menubtns : MonoBehaviour
{
	public AudioClip click_BtnSound;
	public whiteball whiteballforce;
	public GameObject shootBtn;
	public bool applyForce;
	public bool shootBtnDown;
	
	
	
	
	
	
	
	[NonSerialized]
	public static bool shootdeactive=true;
	
	
	
	
	
	public virtual void Start(){
		
		
	}
	
	
	public virtual void Update(){
		
		if(shootdeactive)
			
			
			this.shootBtn.SetActive(true);
		
		else
			
			
			this.shootBtn.SetActive(false);
		
		
		
		if(shootdeactive && shootBtnDown){
			
			
			
			
			this.whiteballforce.Force();
			
			
			
		}
		
		
		
		
	}
	
	
	public virtual void BallShootDown(){
			// The !shootBtnDown check makes a press act only once per hold.
			if(shootdeactive  && !shootBtnDown){
				
				
				
				this.whiteballforce.rigidbody.constraints= RigidbodyConstraints.None;
				this.shootBtnDown=true;	
				this.whiteballforce.ShootBtnDownWhiteBall();
			}
				
		
		
		
		
		
	}
	public virtual void BallShootUp(){
		
		if(shootdeactive && this.shootBtnDown){
			
			
			
			// Fires only if a press was registered, then freezes Y again so the ball stays on the
			// table plane.
			this.whiteballforce.FixedUpdateShoot();
			this.whiteballforce.rigidbody.constraints= RigidbodyConstraints.FreezePositionY;
			
			
			
		}
		
			// Cleared even when shooting is disabled, so every release ends the hold.
			this.shootBtnDown=false;	

		
		
		
	}
	
	
	
	
	
	
	
	
}
