/*
 * One second after start, registers itself as an invisible platform in GameStats. A Reveal
 * message, sent upward by InvisObjectTEST on player contact, switches it to Diffuse, counts the
 * reveal and mutes its audio.
 */
using UnityEngine;

public class InvisObject : MonoBehaviour 
{
	public GameStats gameStats;
	public float alphaDecreaseRate = 1.2f;
	
	// Use this for initialization
	void Start () 
	{	
		Invoke("AddToStats", 1.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
	
	void Reveal(Collider col)
	{
		// Only an object still on the Invis shader is counted, so repeated Reveal messages add one
		// reveal at most.
		if(renderer.material.shader == Shader.Find("Custom/Invis"))
		{
			gameStats.IncreasePlatformsRevealed();
		}
		
		renderer.material.shader = Shader.Find("Diffuse");
		GetComponent<AudioSource>().volume = 0;	
	}
	
	void DecreaseAlphaOverTime()
	{
		Color col = renderer.material.color;
		col.a -= alphaDecreaseRate;
		renderer.material.color = col;
	}
	
	void AddToStats()
	{
		gameStats.IncreaseInvisiblePlatformsNum();
	}
	
	public bool IsActivated()
	{
		return renderer.material.shader.name == "Diffuse";
	}
}
