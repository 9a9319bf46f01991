/*
 * Spins a checkpoint marker slowly about its Z axis until the player enters its trigger. On entry
 * it turns yellow, stops spinning, resets its rotation and stores its position and startDir as the
 * static respawn pose that FPSControllerTest reads, then plays its clip quietly.
 */
using UnityEngine;

public class CheckBox : MonoBehaviour 
{
	private Vector3 rotateAxis;
	private Vector3[] axes;
	private Vector3 rotateAxisY;
	
	public Quaternion startDir;
	public AudioClip clip;
	
	/// <summary>
	/// Degrees per frame handed straight to Rotate, with no deltaTime scaling.
	/// </summary>
	private float rotateSpeed = 0.3f;
	private bool bRotate = true;
	
	public Vector3 startPos = new Vector3(1000, 1000, 1000);
	
	// Use this for initialization
	void Start () 
	{
		rotateAxisY.x = 0;
		rotateAxisY.y = 1;
		rotateAxisY.z = 0;
		
		Vector3 rotateAxisX;
		rotateAxisX.x = 1;
		rotateAxisX.y = 0;
		rotateAxisX.z = 0;
		
		Vector3 rotateAxisZ;
		rotateAxisZ.x = 0;
		rotateAxisZ.y = 0;
		rotateAxisZ.z = 1;
		
		axes = new Vector3[3];
		axes[0] = rotateAxisX;
		axes[1] = rotateAxisY;
		axes[2] = rotateAxisZ;
		
		rotateAxis = axes[2];
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(bRotate)
		{
			transform.Rotate(rotateAxis, rotateSpeed);
		}
	}
	
	void ChooseAxis()
	{
		// The integer Random.Range excludes its upper bound, so index is 0 or 1 and only the X or
		// Y axis can be picked.
		int index = Random.Range(0, 2);
		rotateAxis = axes[index];
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "Player")
		{
			renderer.material.SetColor("_Color", Color.yellow);
			bRotate = false;
			transform.rotation = Quaternion.Euler(0, 0, 0);
			
			// this checkpoint becomes the respawn point
			FPSControllerTest.startingPos = transform.position;
			// startDir comes from the inspector, so the respawn facing is set per checkpoint
			// rather than read from the marker.
			FPSControllerTest.startingRot = startDir;
			print(FPSControllerTest.startingRot);
			
			audio.clip = clip;
			audio.volume = 0.1f;
			audio.Play();
		}
	}
}
