/*
 * Kills the player when it enters this trigger. It shows deadTexture and plays clip on the
 * player's AudioSource. Once the texture's fade-in is over and its alpha is 0.8 or less, it calls
 * Restart.ResetPlayer once.
 */
using UnityEngine;

public class TURRETCOLLIDER : MonoBehaviour
{
	public GameObject deadTexture;
	
	bool hit;
    public AudioClip clip;

    public float laserRotateSpeed = 0.2f;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		if(hit && deadTexture.GetComponent<FadeTexture>().texColor.a <= 0.8 
                                                && deadTexture.GetComponent <FadeTexture>().fadeInOver == true)
		{
			GameObject.Find("Restart").GetComponent<Restart>().ResetPlayer();
			hit = false;
		}
	}

	void OnTriggerEnter (Collider col)
    {
		if(col.name == "Player")
		{
			hit = true;
			deadTexture.SetActive(true);
            col.gameObject.GetComponent<AudioSource>().PlayOneShot(clip);
		}
	}
}
