using UnityEngine;

/// <summary>
/// Shows the level name, fades in, holds about one second, fades out and then destroys itself.
/// </summary>
public class FadeText : MonoBehaviour 
{
	GUIText text;
	private bool fadeout = false;
	
	private Color textCol;
	
	public float holdTimer = 1;
	public float fadeSpeed = 0.01f;

	// Use this for initialization
	void Start () 
	{
		text = GetComponent<GUIText>();
		text.text = Application.loadedLevelName;
		
		textCol = text.color;
	}
	
	//alpha value should go from 0 to 1
	// Update is called once per frame
	void Update () 
	{
		// Fade step is per frame; at 0.01 a full fade takes about 100 frames.
		textCol.a += fadeSpeed;
		
		if(textCol.a >= 1 && fadeout == false)
		{
			holdTimer -= Time.deltaTime;
		}
		
		if(holdTimer <= 0)
		{	
			// Reversing the sign turns the fade-in step into a fade-out step.
			fadeSpeed *= -1;	
			fadeout = true;
			
			// A large value keeps this branch from firing again and flipping the sign back.
			holdTimer = 1000; // hax for now 
		}
		
		if(textCol.a <= 0 && fadeout == true)
		{
			Destroy(gameObject);
		}
		
		// Clamping after the checks lets the checks see values past 0 and 1, which run at most one
		// step beyond the range.
		textCol.a = Mathf.Clamp(textCol.a, 0, 1);
		
		text.color = textCol;
	}
}
