/*
 * Sets the audio volume of a fixed list of named objects from how far they are from this trigger
 * while they are inside it. On exit the volume is set to 0.
 */
using UnityEngine;

public class lightProximity: MonoBehaviour 
{
	float 		maxDist;
	float 		curDist;
	Vector3 	minVec;
	AudioSource audioSource;
	float 		volume;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnTriggerEnter(Collider col)
	{

		if (col.name == "tsTest" || col.name == "TutorialSign1" || col.name == "IP_Platform2" || col.name == "InvisPlatform_1" ||
		    col.name == "IP-Plane-Reverse" || col.name == "OscillatingWall" || col.name == "IntroPlane")
				{

				curDist = Vector3.Distance (col.transform.position, transform.position);
		
				// maxDist only ever grows. An entry nearer than an earlier one returns early and
				// keeps the old range.
				if (maxDist > curDist)
								return;
				else
					maxDist = curDist;
				audioSource = col.transform.gameObject.GetComponent<AudioSource> ();
				}
	}

	void OnTriggerStay(Collider col)
	{
		if ((col.name == "tsTest" || col.name == "TutorialSign1" || col.name == "IP_Platform2" || col.name == "InvisPlatform_1" ||
		     col.name == "IP-Plane-Reverse" || col.name == "OscillatingWall" || col.name == "IntroPlane")
		    && !((col.name == "InvisPlatform_1") && col.transform.gameObject.GetComponent<InvisObject>().IsActivated()))
		{
			float 	lerpValue = 0.0f;
			if (((col.transform.position - transform.forward).x >= 0) || ((col.transform.position - transform.forward).y >= 0)
					|| ((col.transform.position - transform.forward).z >= 0))
			{
				curDist = Vector3.Distance (col.transform.position, transform.position);
				
				// Example: with maxDist 20, a distance of 5 gives volume 0.75. A distance of 25
				// gives -0.25, which is clamped up to 0.1.
				lerpValue = curDist / maxDist;
				volume = 1.0f - lerpValue;
				volume = Mathf.Clamp (volume , 0.1f, 1.0f);
				
				col.transform.gameObject.GetComponent<AudioSource> ().volume = volume;
			}
		}
	}

	void OnTriggerExit(Collider col)
	{
		if (col.name == "tsTest" || col.name == "TutorialSign1" || col.name == "IP_Platform2" || col.name == "InvisPlatform_1" ||
		    col.name == "IP-Plane-Reverse" || col.name == "OscillatingWall" || col.name == "IntroPlane")
		{

			volume = 0.0f;
			col.transform.gameObject.GetComponent<AudioSource> ().volume = volume;
		}
	}
}
