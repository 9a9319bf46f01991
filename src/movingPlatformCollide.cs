using UnityEngine;

public class movingPlatformCollide: MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnTriggerStay(Collider col)
	{
		if (col.name == "Player")
		{
			// Hands the player collider to a MoveObj receiver on this object or a parent, every
			// physics step the player stays on.
			gameObject.SendMessageUpwards ("MoveObj", col);
		}
	}
}
