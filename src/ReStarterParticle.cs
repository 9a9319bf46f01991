/*
 * Kills the player on contact. Entering the trigger shows deadTexture and plays clip; once that
 * texture's fade-in is over and its alpha is at or below 0.8, the Restart object's ResetPlayer
 * runs once.
 */
using UnityEngine;

public class ReStarterParticle : MonoBehaviour
{
	public GameObject deadTexture;
	
	bool hit;

    public AudioClip clip;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		if(hit && deadTexture.GetComponent<FadeTexture>().texColor.a <= 0.8 
                                                && deadTexture.GetComponent<FadeTexture>().fadeInOver == true)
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
