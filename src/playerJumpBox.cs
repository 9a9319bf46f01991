using UnityEngine;

public class playerJumpBox : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerStay()
	{
		// Any collider counts as ground here, not only tagged floors.
		SendMessageUpwards("IsJumpBoxCollided", true);
	}

	void OnTriggerExit()
	{
		// Leaving any one collider reports airborne, even if another is still touching.
		SendMessageUpwards("IsJumpBoxCollided", false);
	}
}
