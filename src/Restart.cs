/*
 * Respawns the player. It moves the object named Player to FPSControllerTest's stored start pose,
 * refills the shot lights, counts the respawn and resumes time at normal speed.
 */
using UnityEngine;

public class Restart : MonoBehaviour {

	// Use this for initialization
    public Shooting shootingScript;
    public GameStats gameStats;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ResetPlayer()
    {
        GameObject.Find("Player").GetComponent<Transform>().position = FPSControllerTest.startingPos;
        GameObject.Find("Player").GetComponent<Transform>().rotation = FPSControllerTest.startingRot;
        shootingScript.InitializeLights();
        gameStats.IncreaseNumberOfRespawns();
        Time.timeScale = 1;
    }
}
