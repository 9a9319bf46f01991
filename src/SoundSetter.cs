/*
 * Swaps the player's footstep sound while it stands in this trigger zone. Entering sets clip on
 * FPSControllerTest and leaving restores the default. Both checks are skipped when this object's
 * own first collider is a SphereCollider.
 */
using UnityEngine;

public class SoundSetter : MonoBehaviour {

    public GameObject player;
    public AudioClip clip;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.name == "Player" && collider.GetType() != typeof(SphereCollider))
        {
            print("hello");
            player.GetComponent<FPSControllerTest>().SetFootStepAudio(clip);
        }
    }

    void OnTriggerStay(Collider col)
    {
        if (col.name == "Player" && collider.GetType() != typeof(SphereCollider))
        {
        
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.name == "Player" && collider.GetType() != typeof(SphereCollider))
        {
            player.GetComponent<FPSControllerTest>().SetDefaultFootStep();
        }
    }
}
