using UnityEngine;

/// <summary>
/// Reaching the goal shows the stats screen and frees the cursor.
/// </summary>
public class Goal_World1 : MonoBehaviour 
{
	private GameObject triggerBox;
	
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
			// Enabling StatScreen also freezes player input, since the controller checks this
			// flag.
			GameObject.Find("StatsScreen").GetComponent<StatScreen>().enabled = true;
			Screen.lockCursor = false;
		}
	}
}
