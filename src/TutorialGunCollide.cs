/*
 * Gun pickup. When the player touches it, the gun is activated and handed to the player's
 * Shooting, which ignores fire input while Gun is inactive. The ammo lights are then reset and the
 * pickup is destroyed so it triggers only once.
 */
using UnityEngine;

public class TutorialGunCollide : MonoBehaviour {

    public GameObject playerGun;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.name == "Player")
        {
            playerGun.SetActive(true);
            GameObject.Find("Player").GetComponent<Shooting>().Gun = playerGun;
            GameObject.Find("Player").GetComponent<Shooting>().InitializeLights();
            Destroy(gameObject);
        }
    }
}
