using UnityEngine;

/// <summary>
/// Bobs the object up and down while the pause menu is hidden.
/// </summary>
public class BouceObj : MonoBehaviour 
{
	public float angle;
	public Shooting shootingScript;
	public PauseMenu pauseMenuScript;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!pauseMenuScript.showStartMenu)
		{
			// Offset is sin(angle)*0.01 per frame, so height drifts by at most 0.01 each frame and
			// returns after a full cycle.
			float yPos = Mathf.Sin(angle);	
			
			Vector3 pos = GetComponent<Transform>().position;
			pos.y += yPos * 0.01f;
			GetComponent<Transform>().position = pos;
				
			// Step is per frame, not per second, so bob speed follows frame rate.
			angle += 0.05f;
		}
	}
}
