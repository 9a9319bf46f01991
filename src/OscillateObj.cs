using UnityEngine;

/// <summary>
/// Moves the object back and forth along dir and records how far it moved each frame.
/// </summary>
public class OscillateObj : MonoBehaviour 
{
	public float angle = 0;
	public float oscSpeed = 0.05f;
	
	public PauseMenu pauseMenuScript;
	public Vector3 dir;
	
	private Vector3 lastPos;
	
	public Vector3 deltaPos;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void Awake()
	{
		// Set in Awake so the first delta is measured from the placed position.
		lastPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!pauseMenuScript.showStartMenu)
		{
			float xPos = Mathf.Sin(angle);
			
			Vector3 pos = GetComponent<Transform>().position;
			// Per-frame offset is sin(angle)*0.01 times dir, so dir sets both axis and amplitude.
			pos.x += xPos * 0.01f * dir.x; 
			pos.y += xPos * 0.01f * dir.y; 
			pos.z += xPos * 0.01f * dir.z; 
			GetComponent<Transform>().position = pos;
			
			angle += oscSpeed;
		}
		
		// Updated even while paused, so it reads zero then instead of keeping the last step.
		deltaPos = transform.position - lastPos; // to get the dir this plane is moving in
		lastPos = transform.position;
	}
	
	public Vector3 GetDeltaPos()
	{
		return deltaPos;
	}
}
