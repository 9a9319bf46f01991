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
			// Only a full clip is refused; AddBullet stops at the maximum, so a nearly full clip
			// just fills up.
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
