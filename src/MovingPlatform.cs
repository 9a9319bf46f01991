using UnityEngine;

/// <summary>
/// Carries an object with the oscillating platform, using the platform's last movement scaled by
/// 1.25.
/// </summary>
public class MovingPlatform : MonoBehaviour 
{
	private OscillateObj oscScript;
	private GameObject collidingObj = null;
	private Vector3 scaleVec;
	
	// Use this for initialization
	void Start () 
	{
		scaleVec.x = 1.25f;
		scaleVec.y = 1.25f;
		scaleVec.z = 1.25f;
		
		// Requires OscillateObj on the same object for GetDeltaPos.
		oscScript = GetComponent<OscillateObj>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	// move the touching object along with the platform's last movement, scaled up
	void MoveObj(Collider col)
	{	
		Vector3 curPos = col.gameObject.transform.position;
		
		Vector3 projectionPos = oscScript.GetDeltaPos();
		
		print(projectionPos);
		
		// Each axis is multiplied by 1.25, so a 0.01 step moves the rider 0.0125.
		projectionPos.Scale(scaleVec);
		
		curPos += projectionPos;
		
		col.gameObject.transform.position = curPos;
	}
}
