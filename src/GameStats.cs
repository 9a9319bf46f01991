/*
 * Stats is a value-type set of float counters for one play session. GameStats holds one instance
 * and exposes increment methods for collectibles, invisible platforms, respawns and shots.
 * GetStats returns a copy, so edits to the result never change the stored counters.
 */
using UnityEngine;

public struct Stats
{
public float maxCollectibles;
public float collectiblesGotten;

public float invisiblePlatforms;
public float platformsRevealed;

public float respawnCount;

public float shotsFired;

public void Initialize()
{	
	maxCollectibles = 0;
	collectiblesGotten = 0;
	
	invisiblePlatforms = 0;
	platformsRevealed = 0;
	respawnCount = 0;
	
	shotsFired = 0;
}
};

public class GameStats : MonoBehaviour 
{
	Stats stats;

	// Use this for initialization
	void Start () 
	{
		// This zeroes every counter. InvisObject delays its own count with a one-second Invoke so
		// that increment lands after this reset.
		stats.Initialize();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public Stats GetStats()
	{
		return stats;
	}
	
	public void IncreaseMaxCollectibles()
	{
		// Writing through the field changes the stored struct in place, unlike changing a copy
		// from GetStats.
		this.stats.maxCollectibles += 1;
	}
	
	public void IncreaseCollectiblesGotten()
	{
		this.stats.collectiblesGotten += 1;
	}
	
	public void IncreaseInvisiblePlatformsNum()
	{
		this.stats.invisiblePlatforms += 1;
	}
	
	public void IncreasePlatformsRevealed()
	{
		this.stats.platformsRevealed += 1;
	}
	
	public void IncreaseNumberOfRespawns()
	{
		this.stats.respawnCount += 1;
	}
	
	public void IncreaseShotsFired()
	{
		this.stats.shotsFired += 1;
	}
}
