/*
 * Runs a turret as a three-state machine from Update. In Idle the head spins, its trigger box is
 * sized from a raycast, and the laser pitch eases back toward 1. A hit reported by the head's
 * IPRLaserCollider switches to Attack. In Attack, Init runs once, the head tracks the player, a
 * second beam grows and the pitch rises until the countdown ends and the overlay has faded in.
 * Restart then resets the player, lights, beam and timer, and returns to Idle.
 */
using UnityEngine;

public class turretBehavior : MonoBehaviour 
{
	private enum TurretBehavior
	{
		Idle 	= 0,
		Attack 	= 1,
		Restart = 2
	}
	
	RaycastHit 		rayInfo;
	Vector3 		distVec;
	public float 	maxLaserDistance = 2000.0f;
	public float 	turnSpeed = 2;
	
	TurretBehavior 	turretBehavior_;
	
	public GameObject player;
	GameObject 		turretHead;
	
	public GameObject deadTexture;
	Light 			turretLight;
	
	public GameObject[] turrets;
	
	/// <summary>
	/// Makes Init's setup run only on the first Attack frame. Restart clears it for the next
	/// attack.
	/// </summary>
	bool 			initAttack = false;
	
	public float 	attackTime = 3.5f;
	/// <summary>
	/// A copy of the inspector value, restored in Restart because Attack counts attackTime down in
	/// place.
	/// </summary>
	float 			attackTimeDefault;
	
	LineRenderer	purpleLaser;
	Vector3 		purpleLaserDist;
	float 			purpleLaserInc = 0.8f;
	
	Light 			turretHeadLight;

	// Use this for initialization
	void Start () 
	{
		rayInfo 		= new RaycastHit();
		distVec 		= new Vector3(0, 0, 0);
		turretBehavior_ = TurretBehavior.Idle;
		
		turretHead = transform.FindChild ("turretHead").gameObject;
		turretLight = transform.FindChild ("turretLight").GetComponent<Light>();
		
		purpleLaserDist.x = 0.0f;
		purpleLaserDist.y = 0.0f;
		purpleLaserDist.z = 0.0f;
		
		
		attackTimeDefault = attackTime;
	}

	void Awake()
	{
	}
	
	public bool IsTurretActive()
	{
		return turretBehavior_ == TurretBehavior.Attack;
	}
	
	void StateChangeMessage(TurretBehavior i)
	{
		turretBehavior_ = i;
	}
	
	// Update is called once per frame
	void Update () 
	{
		LineRenderer laser = turretHead.transform.FindChild ("turret").GetComponent <LineRenderer>();
		
		// The ray is limited to maxLaserDistance. When it hits something, the line ends 3 units
		// short of the hit point.
		Physics.Raycast(laser.transform.position, laser.transform.forward, out rayInfo, maxLaserDistance);
		
		if (rayInfo.collider)
			distVec.z = rayInfo.distance - 3.0f;
		else 
			distVec.z = rayInfo.distance;
		
		laser.SetPosition(1, distVec);
		
		// Attack is latched here and the hit is taken, so it cannot override Restart; only the
		// Restart branch sets Idle again.
		if (turretHead.transform.FindChild ("laserCollider").GetComponent<IPRLaserCollider>().hit == true)
		{
			turretBehavior_ = TurretBehavior.Attack;
			turretHead.transform.FindChild ("laserCollider").GetComponent<IPRLaserCollider>().hit = false;
		}
		
		switch (turretBehavior_)
		{
		case TurretBehavior.Idle:
						Vector3 	up;
						up.x = 0.0f;
						up.y = 1.0f;
						up.z = 0.0f;
						turretHead.transform.Rotate (up, turnSpeed);
		
						turretHead.transform.FindChild ("laserCollider").gameObject.SetActive (true);
		
						BoxCollider cube = turretHead.transform.FindChild ("laserCollider").gameObject.GetComponent<BoxCollider> ();
		
						Vector3 scale = cube.transform.localScale;
						Vector3 dist  = cube.transform.localPosition;
		
						// The box spans twice the hit distance on y and is centred at that
						// distance on z. For example, a hit at 15 gives scale.y 30 and position.z
						// 15.
						scale.y = rayInfo.distance * 2.0f;
						dist.z  = rayInfo.distance;
		
						cube.transform.localScale    = scale;
						cube.transform.localPosition = dist;
		
						if (turretHead.transform.FindChild ("laserSoundCube").audio)
						{
							float soundPitch = turretHead.transform.FindChild ("laserSoundCube").audio.pitch;
							
							// Pitch drops 0.04 per frame and is clamped at 1, for example 1.10,
							// 1.06, 1.02, then 1. Both sound cubes get the same value.
							if (soundPitch > 1)
							{
								soundPitch -= 0.04f;
								soundPitch = Mathf.Clamp (soundPitch, 1, 100);
								
								turretHead.transform.FindChild ("laserSoundCube").audio.pitch = soundPitch;					
								turretHead.transform.FindChild ("laserSoundCube_2").audio.pitch = soundPitch;
							}
						}
						break;
		case TurretBehavior.Attack:
						Init ();
		
						// The fixed step is subtracted once per rendered frame. With a 0.02 step,
						// the default of 3.5 lasts 175 frames.
						attackTime -= Time.fixedDeltaTime;
						
						if (attackTime < 0)
						{
							deadTexture.SetActive (true);
							// Restart waits until the overlay has finished fading in, so the
							// attack can last longer than the countdown.
							if (deadTexture.GetComponent<FadeTexture>().fadeInOver == true)
								turretBehavior_ = TurretBehavior.Restart;
						}
		
						// The beam grows 0.8 per frame until it passes 1.8 times the hit distance.
						// After that, the head light brightens by 0.3 per frame instead.
						if (purpleLaserDist.z <= rayInfo.distance * 1.8)
										purpleLaserDist.z += purpleLaserInc;
						else 
						{				
								turretHeadLight.intensity += 0.3f;
						}
		
						purpleLaser.SetPosition (1, purpleLaserDist);
		
						turretHead.transform.forward = (player.transform.position - turretHead.transform.position).normalized;
		
						// Pitch rises 0.02 per frame with no limit here; Idle brings it back down.
						float soundPitch1 = turretHead.transform.FindChild ("laserSoundCube").audio.pitch;
		
						soundPitch1 += 0.02f;
		
						turretHead.transform.FindChild ("laserSoundCube").audio.pitch = soundPitch1;
						turretHead.transform.FindChild ("laserSoundCube_2").audio.pitch = soundPitch1;
		
						break;
		
		case TurretBehavior.Restart:
						Invoke ("ReactivateDeadTexture", 2.5f);
		
						turretBehavior_ = TurretBehavior.Idle;
		
						GameObject.Find ("Restart").GetComponent<Restart> ().ResetPlayer ();
		
						initAttack = false;
		
						// purpleLaser and turretHeadLight are fetched only in Init. Restart is
						// reached only from Attack, so both are already set at this point.
						turretHeadLight.intensity = 0.0f;
						turretHeadLight.enabled = false;
		
		
						purpleLaserDist.z = 0.0f;
						purpleLaser.SetPosition (1, purpleLaserDist);
						purpleLaser.enabled = false;
		
						turretLight.color = Color.green;
		
						gameObject.GetComponent<turretLightPulse> ().ResetPulseSpeed ();
		
						Quaternion quat = turretHead.transform.rotation;
						quat.x = 0;
						quat.y = 0;
						quat.z = 0;
						turretHead.transform.rotation = quat;
		
						attackTime = attackTimeDefault;
		
						GameObject.Find("Menu").transform.FindChild ("PauseMenu").gameObject.SetActive (true);
		
						turretHead.transform.FindChild ("laserCollider").gameObject.SetActive (false);
		
						break;
		}
	}
	
	/// <summary>
	/// Runs once per attack. It turns the light red, speeds up the pulse, enables the beam and the
	/// head light, slows time to a tenth and hides the pause menu.
	/// </summary>
	void Init()
	{
		if (initAttack == false)
		{
			turretLight.color = Color.red;
			gameObject.GetComponent<turretLightPulse> ().SetPulseSpeed (1.0f);
			
			purpleLaser = turretHead.GetComponent <LineRenderer>();
			purpleLaser.enabled = true;
			
			turretHeadLight = turretHead.transform.FindChild ("deadLight").GetComponent<Light>();
			turretHeadLight.enabled = true;
			
			initAttack = true;
			
			Time.timeScale = 0.1f;
			
			GameObject.Find("Menu").transform.FindChild ("PauseMenu").gameObject.SetActive (false);
		}
		
	}
			
	
	void ReactivateDeadTexture()
	{
		deadTexture.GetComponent<FadeTexture>().ResetObj();
		deadTexture.SetActive (false);
	}
}
