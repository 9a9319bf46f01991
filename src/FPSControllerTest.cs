/*
 * Drives a first-person CharacterController from mouse and axis input, adding gravity and a single
 * jump. Input is ignored while the pause menu, the StatsScreen's StatScreen or the debug menu is
 * showing. The static startingPos and startingRot hold the respawn pose: Start sets them and
 * CheckBox overwrites them. Footsteps loop while moving on the ground, and other scripts can swap
 * their clip.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class FPSControllerTest : MonoBehaviour 
{	
	/// <summary>
	/// Static so a checkpoint can write it without a reference; Start resets it to this scene's
	/// spawn pose.
	/// </summary>
	public static Vector3 startingPos;
	public static Quaternion startingRot;
	
	private float verticalRotation = 0;
	
	
	public PauseMenu pauseMenuScript;
	public DebugMenu debugMenu;
	
	public static bool lockCursor = true;
	
	public float moveSpeed = 15.0f;
	public float mouseYRange = 95.0f;
	private float verticalVel = 0;
	private float jumpSpeed = 8.0f;
	
	private CharacterController cc;
	private bool notJumping = true;
	private bool jBoxCollided = false;
	
	public AudioClip defaultFootStep;
	private AudioSource footStepAudio;
	
	// Use this for initialization
	void Start () 
	{

		Screen.lockCursor = true;
		
		cc = GetComponent<CharacterController>();
		
		startingPos = GetComponent<Transform>().position;
		startingRot = GetComponent<Transform>().rotation;
		
		footStepAudio = GetComponent<AudioSource>();
		footStepAudio.clip = defaultFootStep;
		
	}
	
	void Awake()
	{
	}

	// Update is called once per frame
	void Update () 
	{
		if(!pauseMenuScript.showStartMenu && !GameObject.Find("StatsScreen").GetComponent<StatScreen>().enabled && !debugMenu.showDebugMenu)
		{
			// Rotation
			float rotLeftRight = Input.GetAxis("Mouse X");
			// The sensitivity slider is divided by 3.5 for yaw and 5 for pitch. For example, a
			// slider value of 7 gives 2 degrees of yaw and 1.4 of pitch per unit of mouse axis.
			transform.Rotate(0, rotLeftRight * (pauseMenuScript.mouseSlider/3.5f), 0);
			
			// The value is subtracted because positive Mouse Y is upward motion, while a positive
			// Euler X pitches the camera down.
			verticalRotation -= Input.GetAxis("Mouse Y") * (pauseMenuScript.mouseSlider/5.0f);
			verticalRotation = Mathf.Clamp(verticalRotation, -mouseYRange, mouseYRange);
			// Pitch goes only to the camera and yaw only to the body, so the walking direction
			// below stays level.
			Camera.main.transform.localRotation = Quaternion.Euler(verticalRotation, 0, 0);
		
			// Walking
			float forwardSpeed = Input.GetAxis("Vertical") * moveSpeed;
			float sideSpeed = Input.GetAxis("Horizontal") * moveSpeed;
			//if the player is moving, play the footsteps. If not, stop the footsteps
			if(forwardSpeed == 0 && sideSpeed == 0 )
			{
				footStepAudio.Stop();
			}
			else if (cc.isGrounded && !footStepAudio.isPlaying)	footStepAudio.Play();
				
			
			// Clearing downward speed on landing stops gravity from piling up. Gravity is still
			// added on the next line, so each Move pushes slightly down and keeps the controller
			// grounded.
			if (verticalVel < 0 && cc.isGrounded) verticalVel = 0;
			
			// With gravity at -9.81 and 60 fps, this adds about -0.16 per frame.
			verticalVel += Physics.gravity.y * Time.deltaTime;
			
			//when on the ground, re-enable jump ability
			if(cc.isGrounded)
			{
				notJumping = true;
			}
			
			// if the turret is shooting dont let the player jump 
			if(GameObject.Find("IP-Robot-1") && GameObject.Find("IP-Robot-2"))
			{
				
				// Jumping here needs both named robots to report inactive. If either robot object
				// is missing, the else branch allows the jump freely.
				if((GameObject.Find("IP-Robot-1").GetComponent<turretBehavior>().IsTurretActive()) == false && 
					(GameObject.Find("IP-Robot-2").GetComponent<turretBehavior>().IsTurretActive()) == false && 
					Input.GetButtonDown("Jump"))
				{
					// jBoxCollided lets a jump start while airborne. notJumping limits the player
					// to one jump until isGrounded sets it again.
					if (cc.isGrounded || jBoxCollided == true)
					{
						if (notJumping)
						{
							verticalVel = jumpSpeed;
							notJumping = false;
							footStepAudio.Play();
						}	
					}
					
				}
			}
			// if there's no turret in the scene, allow the player to jump
			else
			{
				if(Input.GetButtonDown("Jump"))
				{
					if (cc.isGrounded || jBoxCollided == true)
					{
						if (notJumping)
						{
							verticalVel = jumpSpeed;
							notJumping = false;
							footStepAudio.Play();
						}	
					}
				}
			}
			
			Vector3 speed = new Vector3(sideSpeed, verticalVel, forwardSpeed);
			// Turns the local velocity into world space by the body's yaw.
			speed = transform.rotation * speed;
			
			// Move takes a displacement, so velocity is scaled by frame time. A jump speed of 8
			// rises about 0.13 per frame at 60 fps.
			cc.Move(speed * Time.deltaTime);
		}
	}
	
	void IsJumpBoxCollided(bool b)
	{
		jBoxCollided = b;
	}
	
	/// <summary>
	/// Only the clip is swapped, and the footstep logic in Update decides when it plays.
	/// </summary>
	public void SetFootStepAudio(AudioClip c)
	{
		footStepAudio.clip = c;
	}
	
	public void SetDefaultFootStep()
	{
		footStepAudio.clip = defaultFootStep;
	}
}
