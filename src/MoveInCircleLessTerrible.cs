/*
 * Moves the object each frame around a circle of the given radius in the XZ plane, centred on
 * startPos at startPos.y. The centre is the origin unless UseEditorPos takes the object's placed
 * position.
 */
using UnityEngine;

public class MoveInCircleLessTerrible : MonoBehaviour 
{
	public float radius = 10.0f;
	public float radiusIncrement = -0.01f;
	public bool UseEditorPos = false;
	
	public Vector3 startPos;
	private float angle = 0;
	
	// Use this for initialization
	void Start () 
	{	
		angle += radiusIncrement;
		
		startPos.x = 0;
		startPos.y = 0; 
		startPos.z = 0;
		
		if(UseEditorPos)
		{
			// Using the placed position as the centre makes the first Update move the object by
			// the radius. With the defaults, it lands at about (-0.1, 0, 10) from its start.
			startPos = transform.position;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{	
		float xPos = Mathf.Sin(angle);
		float zPos = Mathf.Cos(angle);
				
		Vector3 curPos = GetComponent<Transform>().position;
		curPos.x = startPos.x + radius * xPos;
		curPos.y = startPos.y; 
		curPos.z = startPos.z + radius * zPos;
			
		GetComponent<Transform>().position = curPos;
		angle += radiusIncrement;
	}
}
