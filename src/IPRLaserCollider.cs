using UnityEngine;

/// <summary>
/// Tracks whether the player is inside the laser trigger.
/// </summary>
public class IPRLaserCollider : MonoBehaviour 
{		
	public GameObject deadTexture;
	
	public float laserRotateSpeed = 0.2f;
	public bool hit;
	
	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "Player")
		{
			hit = true;
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		if(col.name == "Player")
		{
			// Leaving clears the flag, so hit reflects only current contact.
			hit = false;
		}
	}
}
