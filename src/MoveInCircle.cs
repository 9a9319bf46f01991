/*
 * Places the object on a radius-10 circle around the world origin at height 0. After 2.5 seconds
 * of game time it moves along the circle each frame. The angle changes 0.01 radians per frame, so
 * one lap takes about 628 frames.
 */
using UnityEngine;

public class MoveInCircle : MonoBehaviour 
{
	private float radius = 10.0f;
	private float radiusIncrement = -0.01f;
	private float angle = 0;
	private bool splashOver = false;
	
	private float splashTime = 2.5f;
	
	// Use this for initialization
	void Start () 
	{	
		// At angle 0, sin is 0 and cos is 1, so the object starts at (0, 0, 10).
		float xPos = Mathf.Sin(angle);
		float zPos = Mathf.Cos(angle);
		
		Vector3 pos = GetComponent<Transform>().position;
		pos.x = radius * xPos;
		pos.y = 0.0f;
		pos.z = radius * zPos;
		
		GetComponent<Transform>().position = pos;
		angle += radiusIncrement;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		splashTime -= Time.deltaTime;
		
		if(splashTime <= 0)
			splashOver = true;
		
		if(splashOver == true)
		{
			float xPos = Mathf.Sin(angle);
			float zPos = Mathf.Cos(angle);
				
			Vector3 pos = GetComponent<Transform>().position;
			pos.x = radius * xPos;
			pos.y = 0.0f;
			pos.z = radius * zPos;
			
			GetComponent<Transform>().position = pos;
			angle += radiusIncrement;
		}
	}
}
