/*
 * While the player stays in the trigger, sets alpha to the current distance divided by the
 * distance at entry. For example, entering at 10 and standing at 5 gives alpha 0.5.
 */
using UnityEngine;

public class InvisProximity : MonoBehaviour 
{
	public GameObject player;
	private float maxDist;
	
	private Vector3 minVec;
	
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
		if(col.name == "Player")
		{
			maxDist = Vector3.Distance(player.transform.position, transform.position);

		}
	}
	
	void OnTriggerStay(Collider col)
	{
		if(col.name == "Player")
		{
			float curDist = Vector3.Distance(player.transform.position, transform.position);
			Color curCol = renderer.material.GetColor("_Color");
			curCol.a = curDist/maxDist;
			renderer.material.SetColor("_Color", curCol);
		}
	}
}
