using UnityEngine;

/// <summary>
/// Starts with the laser line hidden and its collider drawn with an invisible shader.
/// </summary>
public class IPLaser : MonoBehaviour 
{	
	// Use this for initialization
	void Start () 
	{	
		// disable this laser line
		GetComponent<LineRenderer>().enabled = false;
		
		// set this laser colliders shader to invis
		transform.FindChild("laserCollider").gameObject.renderer.material.shader = Shader.Find("Custom/Invis");
	}
	
	// Update is called once per frame
	void Update () 
	{	
	
	}
}
