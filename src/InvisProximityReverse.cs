using UnityEngine;

/// <summary>
/// Starts transparent and becomes more opaque as the player approaches.
/// </summary>
public class InvisProximityReverse : MonoBehaviour 
{
	public GameObject player;
	private float maxDist;
	private float curDist;
	
	private Vector3 minVec;
	
	// Use this for initialization
	void Start () 
	{	
		Color col = renderer.material.GetColor("_Color");
		col.a = 0;
		renderer.material.SetColor("_Color", col);
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "Player")
		{			
			// Keeps the largest entry distance seen, so re-entering closer does not shrink the
			// scale.
			curDist = Vector3.Distance(player.transform.position, transform.position);
			
			if( maxDist > curDist )
				return;
			
			maxDist = curDist;
			
		}
	}
	
	void OnTriggerStay(Collider col)
	{
		if(col.name == "Player")
		{
			curDist = Vector3.Distance(player.transform.position, transform.position);
			Color curCol = renderer.material.GetColor("_Color");
			
			// Example: maxDist 10, curDist 4 gives ratio 0.4 and alpha 0.6.
			curCol.a = 1.0f - curDist/maxDist;
			
			// force it to be lower so the object has exactly 0 alpha instead of 0.00001
			if(curCol.a <= 0.03f)
			{
				curCol.a = 0;
			}
			
			curCol.a = Mathf.Clamp(curCol.a, 0.0f, 1.0f);
			renderer.material.SetColor("_Color", curCol);
			
		}
	}
	
	void OnTriggerExit(Collider col)
	{
	}
}
