using UnityEngine;

public class worldBullet_Full : MonoBehaviour 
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
		if (!pauseMenuScript.showStartMenu)
		{
			float temp = Mathf.Sin (angle);
			
			Vector3 vec = GetComponent<Transform>().position;
			vec.y = vec.y + temp * 0.01f;
			
			GetComponent<Transform>().position = vec; 
			
			angle += 0.05f;
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.name =="Player")
		{
			// Only an exactly full clip is refused; four bullets are added with no check for
			// overflow past the maximum.
			if (shootingScript.bulletsLeft == shootingScript.maxBulletCount)
				return;
			
			GameObject.Find("Player").SendMessage("AddBullet");
			GameObject.Find("Player").SendMessage("AddBullet");
			GameObject.Find("Player").SendMessage("AddBullet");
			GameObject.Find("Player").SendMessage("AddBullet");
			// Played from its own object, since this one is destroyed straight after.
			AudioSource.PlayClipAtPoint(destroyClip, transform.position);

			Destroy (gameObject);
		}
	}
}
