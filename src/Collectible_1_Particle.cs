using UnityEngine;

/// <summary>
/// Receives the collect message and removes its own object.
/// </summary>
public class Collectible_1_Particle : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{	
	
	}
	
	// Update is called once per frame
	void Update () 
	{	
	
	}
	
	// Not the right way to do this, but just testing it out
	void ThisisNotTheRightWayToDoThis()
	{
		// Destroys the object this script is on, taking the collectible with it when they share an
		// object.
		Destroy(gameObject);
	}
}
