using UnityEngine;

/// <summary>
/// Fades a GUI texture in, holds for startFade, fades out, then resets and deactivates itself.
/// </summary>
public class FadeTexture : MonoBehaviour 
{
	public float startFade = 3.0f;
	public float fadeSpeed = 0.01f;
	public bool fadeInOver = false;
	
	public bool fadeIn = true;
	public bool fadeOut = true;
	
	private GUITexture texture;

	public Color texColor;
	
	private float startFadeReset;
	private bool done = false;
	
	// Use this for initialization
	void Start () 
	{
		texture = GetComponent<GUITexture>();
		
		texColor = texture.color;
		
		if(fadeIn == true)
		{	
			texColor.a = 0;
		}
		else
		{
			// Without fade-in, the hold countdown starts at once from the existing alpha.
			fadeInOver = true;
		}
		
		startFadeReset = startFade;
	}
	
	//alpha value should go from 0 to 1
	// Update is called once per frame
	void Update () 
	{
		if(!fadeInOver)
		{
			texColor.a += fadeSpeed;
			done = false;
		}
		// After fading out, alpha is 0 again and the fade-in restarts only through ResetObj
		// setting fadeInOver false.
		if(texColor.a >= 1)
		{	
			fadeInOver = true;
		}
		
		texColor.a = Mathf.Clamp(texColor.a, 0, 1);
		
		//after the fadeIn is over, count down the startFade variable.
		//after its <= 0, fadeout
		if(fadeOut && fadeInOver == true)
		{
			// Counts down in game time, so the hold lasts startFade seconds at any frame rate.
			startFade -= Time.deltaTime;
			if(startFade <= 0) // fadeOut
			{
				texColor.a -= fadeSpeed;
				if(texColor.a <= 0)
				{
					done = true;
					ResetObj();
					// SetActive(false) stops Update, and ResetObj has already restored the timers
					// so reactivating replays the whole fade.
					gameObject.SetActive(false); // disable when done
				}
			}
		}

		texture.color = texColor;
	}
	
	public bool IsDoneAnimating()
	{
		return done;
	}
	
	public void ResetObj()
	{
		texColor.a = 0;
		fadeInOver = false;
		startFade = startFadeReset;
	}
}
