/*
 * On trigger entry by the player, sends Reveal up the hierarchy to InvisObject. Any entry, by the
 * player or not, restores fadeOutTimer to its starting value.
 */
using UnityEngine;

public class InvisObjectTEST : MonoBehaviour 
{	
	float initialTimer;
	public float fadeOutTimer = 10.0f;
	
	int collisionNum = 0;
	
	void Start () 
	{	
		initialTimer = fadeOutTimer;
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
	
	
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "Player")
		{
			gameObject.SendMessageUpwards("Reveal", col);
		}
		fadeOutTimer = initialTimer;
	}
	
	void OnTriggerStay(Collider col)
	{
	}
	
	void OnTriggerExit(Collider col)
	{
	}
}
