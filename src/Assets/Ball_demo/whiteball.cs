/*
 * Controls the cue ball of a pool game: aiming, building shot strength, firing, judging the first
 * ball struck, and placing the ball by hand after a foul. Force raises cuestr in steps, and
 * ShootBtnDownWhiteBall or FixedUpdateShoot turns it into a force at an offset point on the ball
 * and starts CamZoom. FixedUpdate waits for the rigidbody to sleep and a one-second timer to run
 * out. It then settles the turn from the flags that OnCollisionEnter and WhiteReset set, clears
 * them, and calls Aim so the next shot can be taken. The public static fields hold touch, contact
 * and sound state outside any one instance.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

[Serializable]
public class whiteball : MonoBehaviour {
	public Transform cam;
	public GameObject camtop; 
	public GameObject gameover_guiwindow;
//	Ball movement
		static public bool touchondevice = true;
		/// <summary>
		/// Set false in Awake and on each shot press, and set true when the cue ball touches any
		/// object ball in two-player mode; FixedUpdate passes the turn while it is still false.
		/// </summary>
		static public bool iscollided = true;
		public GameObject cue;
		public Transform cuehelp;
		public GameObject trigono;
		public Transform whitereset;
		public GUITexture guibar;
	    /// <summary>
	    /// Local x and y of cuehelp, read at shot time; they give the side and height offset of the
	    /// point where the force is applied.
	    /// </summary>
	    float cuex;
	    float cuey;
	    /// <summary>
	    /// Horizontal parts of the camera's forward vector at shot time, used to turn the sideways
	    /// offset cuex so it lies perpendicular to the view.
	    /// </summary>
	    float camx;
	    float camz;
	    float torquex;
	    float torquez;
	    /// <summary>
	    /// Shot strength: grows by 100 per Force call up to 2000 and is set back to 0 after each
	    /// shot.
	    /// </summary>
	    float cuestr;
	    int cuestr1;
		/// <summary>
		/// Offsets built up by CueAdjust, clamped to -0.4..0.4 for maxx and -0.4..0.2 for maxy, and
		/// zeroed after each shot.
		/// </summary>
		float maxx;
		float maxy;
	    LineRenderer lineRender;
	    /// <summary>
	    /// True only between Aim and the next shot; ShootBtnDownWhiteBall refuses to fire without
	    /// it.
	    /// </summary>
	    bool enable;
//	  Sound Play
		public AudioClip impact;
		public AudioClip cuesound;
		public AudioClip pocket;
		public AudioClip border;
		public AudioClip foul;
		public AudioClip goodshoot;
	/// <summary>
	/// Both sound flags are set together on a foul, so the foul sound plays at most once until
	/// FixedUpdateShoot or Start clears them.
	/// </summary>
	static public bool isfoulsound = false;
	static public bool isgoodshootsound = false;
    /// <summary>
    /// Drops by 0.02 on each Force call and returns to 0.4 in FixedUpdateShoot.
    /// </summary>
    public float strpos = 0.4f;
    public bool cueballhide = false;
    public MouseOrbit currentposition;
    public bool resetball = false;
	public GUITexture cueballposition;
	/// <summary>
	/// Set true when a turn begins in FixedUpdate; the first qualifying collision clears it, so
	/// only the first ball touched is judged.
	/// </summary>
	public bool checkhitballfirst;
	public otherBalls changeplayer;
	public Button_Click_Listener button_click;
	public menubtns button;
	public bool is_firstplayer=true;
	public GameObject player1;
	public GameObject player2;
	public GUITexture strip;
	public GUITexture solid;
	public GUITexture ball8;
	public GUITexture ballinhand;
	public GUITexture foultexture;
	/// <summary>
	/// Seconds to wait after the ball sleeps before the turn ends; set back to 1 on each shot and
	/// during ball in hand.
	/// </summary>
	public float timerShooting = 1f;
	public bool correctBall;
	public bool wrongBall;
	public bool foulDone;
	/// <summary>
	/// Set by FixedUpdateShoot so that FixedUpdate settles the turn once the ball has come to rest.
	/// </summary>
	public bool resetTurn;
	public Slider forceSlider;
	// Use this for initialization
	void Start () {
		// Shot state and sound flags start cleared, so a scene load never begins mid-shot.
		cuestr = 0;
		maxx = 0;
		maxy = 0;
		isfoulsound = false;
		isgoodshootsound = false;
		// In one-player mode the player and group indicators stay hidden; FixedUpdate also skips
		// turn switching in that mode.
		if(Button_Click_Listener.is_Oneplayer)
		{
			player1.active=false;
			player2.active=false;
			strip.active=false;
			solid.active=false;
		}
		lineRender = GetComponent(typeof(LineRenderer)) as LineRenderer;
        lineRender.enabled = false;
        enable = false;
		whitereset.renderer.enabled = false;
		cueballhide = false;
		Debug.Log("Start  :"+ is_firstplayer);
		// Raises the sleep thresholds so the ball falls asleep sooner, which is the condition
		// FixedUpdate waits for before ending the turn.
		rigidbody.sleepVelocity=1;
		rigidbody.sleepAngularVelocity=1;
		Debug.Log("Sleep Vel  :"+ rigidbody.sleepAngularVelocity);
	}
	 
	    void Awake() {
		
		// Runs before Start, so no contact is counted before the first shot.
		iscollided = false;
		Debug.Log("Awake  :");
	    }
	    /// <summary>
	    /// Fires the shot without checking enable or cuestr, and also resets the foul flags, the
	    /// turn timer and strpos, and sets resetTurn so FixedUpdate settles the turn later.
	    /// </summary>
	    public void FixedUpdateShoot() {
		otherBalls.istriger = false;
		Debug.Log("\tchangeplayer.istriger="+otherBalls.istriger);
		menubtns.shootdeactive = false;
		timerShooting = 1;
		isfoulsound = false;
		isgoodshootsound = false;
	        enable = false;
	        lineRender.enabled = false;
	        cue.renderer.enabled = false;
	        cuehelp.renderer.enabled = false;
		// Returns the cue to its rest local position, removing the pull-back from Force and the
		// x/y offset set by CueAdjust.
		cue.transform.localPosition = new Vector3(0, 0, 11.2f);
		cueballhide = true;
	        cuex = cuehelp.transform.localPosition.x;
	        cuey = cuehelp.transform.localPosition.y;
		camx = cam.forward.x;
		camz = cam.forward.z;
		Button_Click_Listener.isZoom = true;
		StartCoroutine(CamZoom());
	        // Pushes along cuehelp's right axis with strength cuestr at a point off the centre.
	        // Example: cuex 0.2, cuey -0.1, camera facing +z (camx 0, camz 1) gives an offset of
	        // (0.2, -0.15, 0), right of and below the centre, which adds spin to the push.
	        rigidbody.AddForceAtPosition (cuehelp.transform.right * cuestr, transform.position + new Vector3(cuex * camz, cuey * 1.5f, -cuex * camx));
	        cuestr = 0;
		strpos = 0.4f;
		audio.PlayOneShot(cuesound);
		maxx = 0;
		maxy = 0;	
		resetTurn = true;
	    }
		/// <summary>
		/// Fires only after Aim has set enable and Force has added strength; otherwise it only
		/// clears iscollided.
		/// </summary>
		public void ShootBtnDownWhiteBall(){
		iscollided = false;
		if(enable == true && cuestr > 0)			{
			otherBalls.istriger = false;
		        enable = false;
		        lineRender.enabled = false;
		        cue.renderer.enabled = false;
		        cuehelp.renderer.enabled = false;
			cue.transform.localPosition = new Vector3(0, 0, 11.2f);
		        cuex = cuehelp.transform.localPosition.x;
		        cuey = cuehelp.transform.localPosition.y;
			camx = cam.forward.x;
			camz = cam.forward.z;
			Button_Click_Listener.isZoom = true;
			StartCoroutine(CamZoom());
			// Locks height during the shot; OnTriggerEnter with "Cylinder" and WhiteReset both
			// lift the lock again.
			rigidbody.constraints = RigidbodyConstraints.FreezePositionY;
		        rigidbody.AddForceAtPosition (cuehelp.transform.right * cuestr, transform.position + new Vector3(cuex * camz, cuey * 1.5f, -cuex * camx));
		        cuestr = 0;
			audio.PlayOneShot(cuesound);
			maxx = 0;
			maxy = 0;
		}
    	}
		void FixedUpdate () {
		// The end of the first touch clears touchondevice, which ends the mobile ball-in-hand loop
		// in WhiteReset.
		if(Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended)
			touchondevice = false;
		// In FixedUpdate Time.deltaTime is the fixed step, so with a 0.02 s step the timer runs
		// out after about 50 steps of rest.
		if(resetTurn && rigidbody.IsSleeping())
		{
			timerShooting -= Time.deltaTime;
			if(timerShooting <= 0)
			{
				if(!Button_Click_Listener.is_Oneplayer)
				{
					// The turn passes on a miss of the correct ball, a wrong ball, a foul, or no
					// contact with any object ball.
					if(!correctBall || wrongBall || foulDone || !iscollided)
						is_firstplayer = !is_firstplayer;
					player1.active = is_firstplayer;
					player2.active = !is_firstplayer;
					// Once groups are set, the solid icon shows when the current player owns
					// solids. Example: player 2 (is_firstplayer false) with is_solid true gives
					// false, so strip shows.
					if(otherBalls.first_time_ball_inpocket)
					{
						solid.active = is_firstplayer == otherBalls.is_solid;
						strip.active = !solid.active;
					}
				}
				// Clears the turn flags and re-arms checkhitballfirst before Aim shows the cue for
				// the next shot.
				resetTurn = false;
				correctBall = false;
				wrongBall = false;
				foulDone = false;
				checkhitballfirst = true;
				menubtns.shootdeactive = true;
				Aim();
			}
		}
		}

	void OnCollisionEnter(Collision other)
	{
	    // The larger of the x and z velocity parts, scaled by 0.2, sets the volume. For velocity
	    // (5, 0, -8) the value is 5, giving volume 1.0.
	    float speed = Mathf.Max(rigidbody.velocity.x, rigidbody.velocity.z);
		
	    if(other.gameObject.tag=="ball_solid" || other.gameObject.tag=="ball_strip" || other.gameObject.tag=="8ball")
		audio.PlayOneShot(impact, speed*0.2f);
	   
	    if(other.gameObject.name=="borders")
		audio.PlayOneShot(border, speed*0.2f);
	    
		// All turn rules below apply only in two-player mode.
		if(!Button_Click_Listener.is_Oneplayer){
		if(other.gameObject.tag=="ball_solid" || other.gameObject.tag=="ball_strip" || other.gameObject.tag=="8ball") 
		iscollided=true;


		// Before any ball has been pocketed, the first contact with anything just clears the flag
		// and is never a foul.
		if(!otherBalls.first_time_ball_inpocket && checkhitballfirst)
		{
			checkhitballfirst=false;
			  if(is_firstplayer)
					Debug.Log("On Collision is_firstplayer = " + is_firstplayer);
				else
						
			  	 Debug.Log("On Collision is_firstplayer = " + is_firstplayer);
		} // first time check
		else if(is_firstplayer)
		{
			if(otherBalls.is_solid)
			{
			if(other.gameObject.tag=="ball_solid" && checkhitballfirst)
			{
			    checkhitballfirst=false;

				Debug.Log("player 1 OK ball" + is_firstplayer);
			    Debug.Log("ball_solid");
			}
			
			if(other.gameObject.tag=="ball_strip" && checkhitballfirst)
			{
			    Debug.Log("ball_strip");
				checkhitballfirst=false;
					// Guards the foul sound so it plays once even if more fouls are judged before
					// the flags are cleared.
					if(isgoodshootsound == false  && isfoulsound == false)
					{
					 audio.PlayOneShot(foul);
					 isgoodshootsound = true;
					 isfoulsound = true;
					}	
			  	Debug.Log("player 1 foul" + is_firstplayer);
				// A foul gives the opponent ball in hand: WhiteReset sets foulDone, which
				// FixedUpdate reads to pass the turn.
				StartCoroutine(WhiteReset());
			}
			
			if(other.gameObject.tag=="8ball" && checkhitballfirst)
			{
			    Debug.Log("8ball");
				checkhitballfirst=false;
				if(otherBalls.counter1 != 7)
				{

					if(isgoodshootsound == false  && isfoulsound == false)
					{
					 audio.PlayOneShot(foul);
					 isgoodshootsound = true;
					 isfoulsound = true;
					}	
			  	Debug.Log("player 1 foul" + is_firstplayer);
				StartCoroutine(WhiteReset());
				}
			}
			}
			else 
			{
				
			if(other.gameObject.tag=="ball_solid" && checkhitballfirst)
			{
			    checkhitballfirst=false;
			  	Debug.Log("player 1 Foul" + is_firstplayer);
					if(isgoodshootsound == false  && isfoulsound == false)
					{
						 audio.PlayOneShot(foul);
						 isgoodshootsound = true;
						 isfoulsound = true;
					}	
			    Debug.Log("ball_solid");
				StartCoroutine(WhiteReset());
			}
			
			if(other.gameObject.tag=="ball_strip" && checkhitballfirst)
			{
			    Debug.Log("ball_strip");
				checkhitballfirst=false;
			  Debug.Log("player 1 OK ball" + is_firstplayer);

			}

			
			if(other.gameObject.tag=="8ball" && checkhitballfirst)
			{
			    Debug.Log("8ball");
			    checkhitballfirst=false;
				if(otherBalls.counter1 != 7)
				{
					if(isgoodshootsound == false  && isfoulsound == false)
					{
						 audio.PlayOneShot(foul);
						 isgoodshootsound = true;
						 isfoulsound = true;
					}	
			  	Debug.Log("player 1 foul" + is_firstplayer);
			    StartCoroutine(WhiteReset());
				}
			}
			
		    }
		}// if player 1
		else if(is_firstplayer==false)
		{
			// For player 2 the meaning is reversed: is_solid false means player 2 owns solids.
			if(otherBalls.is_solid == false)
			{
			
			if(other.gameObject.tag=="ball_solid" && checkhitballfirst)
			{
			    checkhitballfirst=false;
			  Debug.Log("player 2 OK ball" + is_firstplayer);
			    Debug.Log("ball_solid");
			}
			
			if(other.gameObject.tag=="ball_strip" && checkhitballfirst)
			{
			    Debug.Log("ball_strip");
				checkhitballfirst=false;
					if(isgoodshootsound == false  && isfoulsound == false)
					{
						 audio.PlayOneShot(foul);
						 isgoodshootsound = true;
						 isfoulsound = true;
					}	
			    Debug.Log("player 2 foul" + is_firstplayer);
				StartCoroutine(WhiteReset());
			}
			
			if(other.gameObject.tag=="8ball" && checkhitballfirst)
			{
			    Debug.Log("8ball");
				checkhitballfirst=false;
				// Player 2's 8-ball check uses counter2 in place of counter1.
				if(otherBalls.counter2 != 7)
				{
					if(isgoodshootsound == false  && isfoulsound == false)
					{
						 audio.PlayOneShot(foul);
						 isgoodshootsound = true;
						 isfoulsound = true;
					}	
				Debug.Log("player 2 foul" + is_firstplayer);
				StartCoroutine(WhiteReset());
				}

			}
			
			}
			else 
			{
			
			if(other.gameObject.tag=="ball_solid" && checkhitballfirst)
			{
			    checkhitballfirst=false;
					if(isgoodshootsound == false  && isfoulsound == false)
					{
						 audio.PlayOneShot(foul);
						 isgoodshootsound = true;
						 isfoulsound = true;
					}	
			  	Debug.Log("player 2 foul " + is_firstplayer);
			    Debug.Log("ball_solid");
				StartCoroutine(WhiteReset());
			}
			
			if(other.gameObject.tag=="ball_strip" && checkhitballfirst)
			{
			    Debug.Log("ball_strip");
				checkhitballfirst=false;
			  Debug.Log("player 2 OK ball" + is_firstplayer);

			}

			
			if(other.gameObject.tag=="8ball" && checkhitballfirst)
			{
			    Debug.Log("8ball");
				checkhitballfirst=false;

				if(otherBalls.counter2 != 7)
				{
					if(isgoodshootsound == false  && isfoulsound == false)
					{
						 audio.PlayOneShot(foul);
						 isgoodshootsound = true;
						 isfoulsound = true;
					}	
				Debug.Log("player 2 foul" + is_firstplayer);
				StartCoroutine(WhiteReset());
				}

			}


				
			}
		}// else if player 2
		}// if not one player
	}
	void OnTriggerEnter(Collider other)
    	{
		// Leaving the table through either of these named volumes counts as a foul and starts ball
		// in hand.
		if(other.gameObject.name=="abyss")
		{
			StartCoroutine(WhiteReset());
			Debug.Log("white ball");
		}
		if(other.gameObject.name=="room")
		{
			StartCoroutine(WhiteReset());
			Debug.Log("white ball");
		}
		// Entering "Cylinder" removes the height lock set on the shot so the ball can drop.
		if(other.gameObject.name=="Cylinder")
				rigidbody.constraints = RigidbodyConstraints.None;
		// A downward push of 100 is applied on every trigger entry, whatever the collider is.
		rigidbody.AddForce(new Vector3(0,-100,0));
	}
    	
	/// <summary>
	/// Eases the field of view from 70 toward 90 and the viewport height from 0.9 toward 1, using
	/// real time so it still runs when timeScale is 0. A 0.02 s frame gives t = 0.1, moving the
	/// view from 70 to 72; the loop stops once it passes 89.99.
	/// </summary>
	public IEnumerator CamZoom() {
        float ntime, otime;
        ntime = Time.realtimeSinceStartup;
		float fieldOfView = 70;
		float height = 0.9f;	
		float t = 0;
        while (fieldOfView < 89.99f) {
           otime = ntime;
           ntime = Time.realtimeSinceStartup;
				t = (ntime - otime) * 5;
           fieldOfView = Mathf.Lerp(fieldOfView, 90,t);
						height = Mathf.Lerp(height, 1,t);
           Camera.main.fieldOfView = fieldOfView;
					 Camera.main.rect = new Rect(0,0,1,height);
            yield return null;
        }
    }
    /// <summary>
    /// Ball in hand after a foul: the desktop branch waits for a Fire1 press, the mobile branch
    /// waits until touchondevice is cleared.
    /// </summary>
    IEnumerator WhiteReset() {
		foulDone = true;
		if(IsMobile() == false)
		{
			audio.PlayOneShot(pocket);
			rigidbody.angularVelocity = new Vector3(0, 0, 0);
			whitereset.renderer.enabled = true;
			cue.renderer.enabled = false;
		    cuehelp.renderer.enabled = false;
			// Each frame the mouse axes move the marker, clamped to x -11.6..17 and z -16.2..-2.4
			// (an x of 18 becomes 17), and the ball follows the marker.
			while(Input.GetButtonDown("Fire1") != true)
			{
				camtop.camera.rect = new Rect(0,0,1,1);
				whitereset.position = whitereset.position + new Vector3(Input.GetAxis("Mouse X"), 0, Input.GetAxis("Mouse Y"));
				Vector3 xPosition = whitereset.position;
				xPosition.x = Mathf.Clamp(whitereset.position.x , -11.6f, 17);
				whitereset.position = xPosition;
				Vector3 zPosition = whitereset.position;
				zPosition.z = Mathf.Clamp(whitereset.position.z , -16.2f, -2.4f);
				whitereset.position = zPosition;
				transform.position = whitereset.position;
				ballinhand.active=true;
				foultexture.active=true;
				rigidbody.constraints = RigidbodyConstraints.None;
				// Keeps the turn timer full while the player is placing the ball.
				timerShooting = 1;
				yield return null;
			}
			ballinhand.active=false;
			foultexture.active=false;
			rigidbody.velocity = new Vector3(0, 0, 0);
			rigidbody.angularVelocity = new Vector3(0, 0, 0);
			whitereset.renderer.enabled = false;
			// The cue stays hidden for one second after placement.
			yield return new WaitForSeconds (1);
			cue.renderer.enabled = true;
		    	cuehelp.renderer.enabled = true;
		} else {
				resetball = true;
				audio.PlayOneShot(pocket);
				rigidbody.angularVelocity = new Vector3(0, 0, 0);
				whitereset.renderer.enabled = true;
				cue.renderer.enabled = false;
				cuehelp.renderer.enabled = false;
			// Set true here so the loop runs until FixedUpdate sees a touch end.
			touchondevice=true;
			while(touchondevice)
			{
				camtop.camera.rect = new Rect(0,0,1,1);
				whitereset.position = whitereset.position + new Vector3(Input.GetAxis("Mouse X"), 0, Input.GetAxis("Mouse Y"));
				Vector3 touchXPosition = whitereset.position;
				touchXPosition.x = Mathf.Clamp(whitereset.position.x , -11.6f, 17);
				whitereset.position = touchXPosition;
				Vector3 touchZPosition = whitereset.position;
				touchZPosition.z = Mathf.Clamp(whitereset.position.z , -16.2f, -2.4f);
				whitereset.position = touchZPosition;
				transform.position = whitereset.position;
				ballinhand.active=true;
				foultexture.active=true;
				rigidbody.constraints = RigidbodyConstraints.None;
				yield return null;
			}
			
			ballinhand.active=false;
			foultexture.active=false;
			rigidbody.velocity = new Vector3(0, 0, 0);
			rigidbody.angularVelocity = new Vector3(0, 0, 0);
			whitereset.renderer.enabled = false;
			yield return new WaitForSeconds (1);
			cue.renderer.enabled = true;
		    cuehelp.renderer.enabled = true;
			timerShooting = 1;
		}
    }

	/// <summary>
	/// Adds the mouse axes to maxx and maxy and moves both cue and cuehelp to that offset; at shot
	/// time cuehelp's position becomes cuex and cuey.
	/// </summary>
	void CueAdjust() {
			maxx = Mathf.Clamp(maxx + Input.GetAxis("Mouse X"), -0.4f, 0.4f);
			maxy = Mathf.Clamp(maxy + Input.GetAxis("Mouse Y"), -0.4f, 0.2f);
			Vector3 cueXPosition = cue.transform.localPosition;
			cueXPosition.x = maxx;
			cue.transform.localPosition = cueXPosition;
			Vector3 cueYPosition = cue.transform.localPosition;
			cueYPosition.y = maxy;
			cue.transform.localPosition = cueYPosition;
			Vector3 helpXPosition = cuehelp.localPosition;
			helpXPosition.x = maxx;
			cuehelp.localPosition = helpXPosition;
			Vector3 helpYPosition = cuehelp.localPosition;
			helpYPosition.y = maxy;
			cuehelp.localPosition = helpYPosition;
			Quaternion helpRotation = cuehelp.localRotation;
			// Writes the raw quaternion y component, not an angle. For maxx 0.4 it becomes 0.908.
			helpRotation.y = 0.708f + maxx * 0.5f;
			cuehelp.localRotation = helpRotation;
	}

    /// <summary>
    /// Makes the cue visible and sets enable, which ShootBtnDownWhiteBall needs before it will
    /// fire.
    /// </summary>
    void Aim() {
		if (cueballhide)
		currentposition.BallPosition();
	        transform.eulerAngles = new Vector3(0, cam.rotation.y, 0);
	        cue.renderer.enabled = true;
	        cuehelp.renderer.enabled = true;
	        // cuehelp goes back to its rest position and facing, so CueAdjust's offsets start from
	        // zero.
	        cuehelp.localPosition =new Vector3(0,0,11.2f);
	        cuehelp.localEulerAngles = new Vector3(0, 270, 0);
	        enable = true;
    }

    /// <summary>
    /// Resets the group and counter state, puts the fifteen balls named "1" to "15" back at fixed
    /// rack positions, and puts the cue ball back at its start point.
    /// </summary>
    public IEnumerator Restart() {
			otherBalls.first_time_ball_inpocket=false;
			solid.active=false;
			strip.active=false;
			is_firstplayer=true;
			otherBalls.is_solid=true;
			otherBalls.counter1 = 0;
			otherBalls.counter2 = 0;
			cue.renderer.enabled = false;
		    	cuehelp.renderer.enabled = false;
			GameObject.Find("1").transform.position = new Vector3(6.5f, 1.7f, -9.2f);
		        GameObject.Find("2").transform.position = new Vector3(7.3f, 1.7f, -9.7f);
		        GameObject.Find("3").transform.position = new Vector3(7.3f, 1.7f, -8.7f);
		        GameObject.Find("4").transform.position = new Vector3(8.2f, 1.7f, -10.2f);
		        GameObject.Find("5").transform.position = new Vector3(8.2f, 1.7f, -9.2f);
		        GameObject.Find("6").transform.position = new Vector3(8.2f, 1.7f, -8.2f);
		        GameObject.Find("7").transform.position = new Vector3(9.1f, 1.7f, -10.7f);
		        GameObject.Find("8").transform.position = new Vector3(9.1f, 1.7f, -9.7f);
		        GameObject.Find("9").transform.position = new Vector3(9.1f, 1.7f, -8.7f);
		        GameObject.Find("10").transform.position = new Vector3(9, 1.7f, -7.7f);
		        GameObject.Find("11").transform.position = new Vector3(10, 1.7f, -11.2f);
		        GameObject.Find("12").transform.position = new Vector3(10, 1.7f, -10.2f);
		        GameObject.Find("13").transform.position = new Vector3(10, 1.7f, -9.2f);
		        GameObject.Find("14").transform.position = new Vector3(10, 1.7f, -8.2f);
		        GameObject.Find("15").transform.position = new Vector3(10, 1.7f, -7.2f);
		trigono.animation.Play();
				rigidbody.velocity = new Vector3(0, 0, 0);
				rigidbody.angularVelocity = new Vector3(0, 0, 0);
    		transform.position = new Vector3(-7.9f, 4.5f, -9.2f);
    		float xpos = 0.225f;
    		// Lays out the icons "1_icon" to "15_icon" in a row at y 0.95, starting at x 0.263 and
    		// stepping by 0.038, so icon 15 sits at 0.795.
    		for (int i = 1; i <= 15; i++) {
       			xpos+=0.038f;
       			GameObject.Find(i+"_icon").transform.localScale = new Vector3(0.04f, 0.065f, 1);
       			((GUITexture)GameObject.Find(i+"_icon").GetComponent(typeof(GUITexture))).enabled = true;
       			Vector3 iconPosition = GameObject.Find(i+"_icon").transform.position;
       			iconPosition.x = xpos;
       			GameObject.Find(i+"_icon").transform.position = iconPosition;
       			iconPosition = GameObject.Find(i+"_icon").transform.position;
       			iconPosition.y = 0.95f;
       			GameObject.Find(i+"_icon").transform.position = iconPosition;
    		}
    			// The cue appears one second after the reset.
    			yield return new WaitForSeconds (1);
			cue.renderer.enabled = true;
		    	cuehelp.renderer.enabled = true;
    }
	/// <summary>
	/// Each call adds 100, so 20 calls take cuestr from 0 to 2000. The slider shows cuestr/2000 in
	/// 0..1 (500 gives 0.25), and the cue moves back 0.1 per step.
	/// </summary>
	public void Force () {
		if(cuestr < 2000) {
		strpos-=0.02f;
			cuestr += 100;
			cue.transform.Translate(-0.1f, 0, 0);
			forceSlider.value = cuestr/2000;
		}
	}	
	/// <summary>
	/// Picks the touch-driven branch of WhiteReset on iPhone and Android players.
	/// </summary>
	bool IsMobile() {
    return (Application.platform == RuntimePlatform.IPhonePlayer ||
        Application.platform == RuntimePlatform.Android);
	}

	public void GameOverShow() {
		// Setting timeScale to 0 freezes physics and scaled time while the game-over window shows.
		Time.timeScale = 0;
		gameover_guiwindow.SetActiveRecursively(true);
		adscall();
		}
	void adscall()
	{
		AdsAPI.Instance.MainMenuAD();
	}
}
