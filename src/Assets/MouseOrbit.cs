/*
 * Orbits a camera around a target at a fixed distance. Yaw (x) and pitch (y) are kept in degrees
 * and turned into a rotation and a position behind the target. Touch drags on level_guitexture
 * drive the orbit on devices. On desktop, BallPosition runs every physics step using the mouse
 * axes. Pitch is always clamped between yMinLimit and yMaxLimit.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit : MonoBehaviour
{
	
	public Transform target;
	
	
	public float distance = 100;
	
	
	public float xSpeed = 250;
	
	
	public float ySpeed = 120;
	
	
	public int yMinLimit = -20;
	
	
	public int yMaxLimit = 80;
	
	
	
	
	
	
	private float x;
	
	
	private float y;
	
	
	public GUITexture level_guitexture;
	
	
	public whiteball cueadust;
	
	
	public int ScreenHeight = Screen.height;
	
	
	public int ScreenSixthWidth = Screen.width/6;
	
	
	public GUITexture splash;
	
	
	
	
	/// <summary>
	/// Seeds yaw from the Y euler angle and pitch from the X angle, so the orbit continues from the
	/// pose Awake set.
	/// </summary>
	public virtual void Start(){
		
		
		var angles = this.transform.eulerAngles;
		
		
		this.x = angles.y;
		
		
		this.y = angles.x;
		
		
		
			GameObject.Find("GameMusic").SendMessage("GameMusicOn");
		
		
		if(this.rigidbody)
			
			
			this.rigidbody.freezeRotation = true;
		
		
		
	}
	
	
	
	/// <summary>
	/// Awake runs before Start, so BallPosition here still sees x and y at 0. It needs target
	/// assigned, or target.position throws.
	/// </summary>
	public virtual void Awake(){
		
		
		
		this.BallPosition();
		
		
		
		
		
		
		
	}
	
	
	
	
	public virtual void Update(){


		
		
		
	}
	
	
	
	
	public virtual void FixedUpdate(){
		
		
		
		
		
		
		
		
		if(target){
			
			
			// Only moving touches that hit the GUI texture rotate the camera. The amounts come
			// from the Mouse axes, not from the touch delta.
			if(Input.touchCount>0){
				
				
				
				
				
				
				
				foreach(Touch touch in Input.touches){
					
					
					
					
					
					
					if( (touch.phase == TouchPhase.Moved) && this.level_guitexture.HitTest(touch.position)){
						
						
						
						// With xSpeed 250, one unit of axis turns 250*0.02 = 5 degrees of yaw.
						this.x = (this.x + (Input.GetAxis("Mouse X") * this.xSpeed * 0.02f));
						
						
						
						
						this.y = (this.y - (Input.GetAxis("Mouse Y") * this.ySpeed * 0.02f));
						
						
						
						
						Debug.Log("x :" + this.x + ", y :" + this.y);
						
						
						
						
						
						
						this.y = MouseOrbit.ClampAngle(this.y,this.yMinLimit,this.yMaxLimit);
						
						
						
						
						
						
						var rotation = Quaternion.Euler(this.y,this.x,0);
						
						
						
						
						// Places the camera distance units back along its own view axis from the
						// target. With no rotation and distance 100, it sits at target +
						// (0,0,-100), facing the target.
						var position = (((rotation*new Vector3(0,0,-distance)) + target.position));
						
						
						transform.rotation = rotation;
						
						
						
						transform.position = position;
						
						
						
					}
					
					
					
					
					
					
				}
				
				
			}
			
			
			
				// On desktop this runs every physics step, whether or not touches were handled
				// above.
				if(!IsMobile()){
				
				
					this.BallPosition();
				
				}
				
				
				
				
				
				
			}
		
			
			
			
	
	
	
	}
	
	
	
	
	/// <summary>
	/// Wraps the angle by 360 at most once, then clamps it. For example, 370 becomes 10 and stays
	/// 10, while 450 becomes 90 and is clamped to 80 with the default limits.
	/// </summary>
	public static  float ClampAngle(float angle, float min, float max){
		
		
		
		if(angle< -360){
			
			
			angle+=360;
			
			
			
			
			
		}
		
		
		
		
		
		if(angle>360){
			
			
			angle-=360;
			
			
			
		}
		
		
		
		
		
		return Mathf.Clamp(angle, min, max);
		
		
	}
	
	
	
	
	
	
	
	
	
	
	public virtual bool IsMobile(){
		
		
		return (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer);
		
		
		
		
		
		
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Same orbit math as the touch branch, without the hit test, so any mouse movement turns the
	/// camera.
	/// </summary>
	public virtual void BallPosition(){
		
		
		this.x = (this.x + (Input.GetAxis("Mouse X") * this.xSpeed * 0.02f));
		
		
		
		
		this.y = (this.y - (Input.GetAxis("Mouse Y") * this.ySpeed * 0.02f));
		
		
		
		
		
		
		this.y = MouseOrbit.ClampAngle(this.y,this.yMinLimit,this.yMaxLimit);
		
		
		
		
		
		
		var rotation = Quaternion.Euler(this.y,this.x,0);
		
		
		
		
		
		var position = (((rotation*new Vector3(0,0,-distance)) + target.position));
		
		
		
		
		this.transform.rotation = rotation;
		
		
		this.transform.position = position;
		
		
	}
	
	
	
	
	
}
