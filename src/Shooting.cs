/*
 * Fires single bullets from the gun and tracks a small ammo supply shown as scene lights named
 * light0, light1 and so on. The lights stack holds one lit light per remaining bullet. Firing pops
 * and darkens the top light, and AddBullet lights and pushes the next one, so lights go out and
 * come back in order. A shot needs the gun active, no menu or stats screen showing, and no earlier
 * bullet still alive. Below maxBulletCount, a 10-second game-time timer regains one bullet at a
 * time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Shooting : MonoBehaviour
{
    public GameObject bulletPreFab;
    private GameObject bullet;
    public GameObject Gun;
    public GameStats gameStats;
    public DebugMenu debugMenu;
    private Stack lights;
    public PauseMenu pauseMenuScript;
    private float bulletImpulse = 7.0f;
    public int initialBulletCount = 3;
    public int maxBulletCount = 4;
    public int bulletsLeft = 3;
    private float bulletRespawnTimer = 10.0f;

	void Start ()
    {
        if (initialBulletCount > maxBulletCount)
        {
            // Debug.Break pauses the editor, so a setup with more starting bullets than lights is
            // caught at once.
            Debug.Break();
        }
	    bullet = null;
        lights = new Stack();
        InitializeLights();
	}
	
	// Update is called once per frame
    void Update()
    {
        

        if (Gun.activeSelf == false)
            return;

        // bullet == null also holds once the previous bullet has been destroyed, because Unity's
        // == treats destroyed objects as null. This limits the player to one bullet in flight.
        if (pauseMenuScript.showStartMenu == false && GameObject.Find("StatsScreen").GetComponent<StatScreen>().enabled == false
            && debugMenu.showDebugMenu == false && Input.GetButtonDown("Fire1") 
            && bullet == null && bulletsLeft > 0 )
        {
            var mainCamera = Camera.main;

            Vector3 newSpawnPos = Gun.transform.position + mainCamera.transform.forward;
            // Create a new instance of bullet.
            bullet = (GameObject)Instantiate(bulletPreFab,
                                              newSpawnPos,
                                              mainCamera.transform.rotation);
	        
		    // VelocityChange adds 7 units per second along the view direction regardless of the
		    // bullet's mass. With gravity off, the bullet flies straight.
		    bullet.rigidbody.AddForce(mainCamera.transform.forward * bulletImpulse, ForceMode.VelocityChange);
	        
	        bullet.rigidbody.useGravity = false;

            GameObject currLight = (GameObject)lights.Pop();
            currLight.GetComponent<Light>().enabled = false;
            bulletsLeft--;
            if (bulletsLeft <= 0)
            {
                bulletsLeft = 0;
            }
            gameStats.IncreaseShotsFired();
        }

        // The timer runs only while a bullet is missing, and restarts from 10 once the supply is
        // full. With timeScale at 0 it doesn't advance.
        if (bulletsLeft == maxBulletCount)
        {
            bulletRespawnTimer = 10.0f;
        }
        else if(bulletsLeft < maxBulletCount)
        {
            bulletRespawnTimer -= Time.deltaTime;
        }

        if (bulletRespawnTimer <= 0)
        {
            bulletRespawnTimer = 10.0f;
            AddBullet();
        }
	}

    private void AddBullet()
    {
        if (bulletsLeft == maxBulletCount)
            return;

        string lightStr = "light";
        // With bulletsLeft at 2, this lights light2, the one just above the lit ones, and raises
        // the count to 3.
        string light = lightStr + bulletsLeft.ToString();
        GameObject curLight = GameObject.Find(light);
        curLight.GetComponent<Light>().enabled = true;
        lights.Push(curLight);
        bulletsLeft++;
    }

    /// <summary>
    /// Resets the supply to initialBulletCount and lights "light0" up to "light{n-1}"; the lights
    /// above that count, up to the maximum, go off.
    /// </summary>
    public void InitializeLights()
    {
        // Clearing first lets a respawn or gun pickup rebuild the stack without leftovers. Every
        // light up to maxBulletCount - 1 must exist, or Find returns null.
        lights.Clear();
        bulletsLeft = initialBulletCount;
        string lightStr = "light";
        for (int i = 0; i < initialBulletCount; ++i)
        {
            string light = lightStr + i.ToString();
            GameObject curLight = GameObject.Find(light);
            curLight.GetComponent<Light>().enabled = true;
            lights.Push(curLight);
        }
        for (int i = initialBulletCount; i < maxBulletCount; ++i)
        {
            GameObject.Find(lightStr + i.ToString()).GetComponent<Light>().enabled = false;
        }
    }
}
