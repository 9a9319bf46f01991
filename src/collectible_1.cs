using UnityEngine;

/// <summary>
/// Counts itself into the level total and tells the parent to destroy itself when collected.
/// </summary>
public class Collectible_1 : MonoBehaviour 
{	
	public GameStats gameStats;
	
	// Use this for initialization
	void Start () 
	{	
		// Delayed one second so GameStats.Start has already zeroed the stats before this adds to
		// them.
		Invoke("AddToStats", 1.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{	
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "Player")
		{
			gameStats.IncreaseCollectiblesGotten();
			// Reaches Collectible_1_Particle on this object or a parent, which destroys that
			// object.
			SendMessageUpwards("ThisisNotTheRightWayToDoThis", col);
		}
	}
	
	void AddToStats()
	{
		gameStats.IncreaseMaxCollectibles();
	}
}
