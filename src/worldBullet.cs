using UnityEngine;

public class worldBullet : MonoBehaviour 
{
	
	float angle = 0f;
	public Shooting shootingScript;
	public PauseMenu pauseMenuScript;
	public AudioClip 	destroyClip;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The bobbing pauses while the pause menu is shown.
		if (!pauseMenuScript.showStartMenu)
		{
			float temp = Mathf.Sin (angle);
			
			Vector3 vec = GetComponent<Transform>().position;
			// Adds a sine step each frame, so the height drifts by about 0.2 units around its
			// start.
			vec.y = vec.y + temp * 0.01f;
			
			GetComponent<Transform>().position = vec; 
			
			angle += 0.05f;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.name =="Player")
		{
			// A full clip leaves the pickup in place for later.
			if (shootingScript.bulletsLeft == shootingScript.maxBulletCount)
				return;
				
			GameObject.Find("Player").SendMessage("AddBullet");
			AudioSource.PlayClipAtPoint(destroyClip, transform.position);

			Destroy (gameObject);
		}
	}
}
