/*
 * Spins the laser trigger every frame. When the player enters it, the death overlay is shown and a
 * clip plays, and the player is reset once that overlay has finished fading in.
 */
using UnityEngine;

public class WallLaserCollider : MonoBehaviour 
{
	public GameObject 	deadTexture;
	bool 				hit = false;
	public AudioClip	clip;
	public float 		laserRotateSpeed = 0.2f;

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		// hit stays set until the fade check passes, so the reset runs once for each touch.
		if ((hit) && (deadTexture.GetComponent<FadeTexture> ().texColor.a <= 0.8) && (deadTexture.GetComponent<FadeTexture> ().fadeInOver == true))
		{
			GameObject.Find ("Restart").GetComponent<Restart> ().ResetPlayer ();
			hit = false;
		}

		transform.Rotate (0.0f, 0.0f, laserRotateSpeed);
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.name == "Player") 
		{
			hit = true;
			deadTexture.SetActive (true);
			col.gameObject.audio.PlayOneShot(clip);
		}
	}
}
