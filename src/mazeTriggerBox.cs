using UnityEngine;

public class mazeTriggerBox : MonoBehaviour 
{
	public GameObject goal;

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
		if (col.name == "Player")
		{
			// Looked up by name; the scene must contain an object called maze1 with at least two
			// materials.
			GameObject obj = GameObject.Find("maze1");
			goal.SetActive(true);

			// The switch is set upright, then its bobbing and spinning stop, so it stays so.
			transform.rotation = Quaternion.Euler(0, 0, 0);

			GetComponent<BouceObj>().enabled = false;
			GetComponent<RotateObj>().enabled = false;
			
			renderer.material.color = Color.red;
			Material mat = obj.renderer.materials[1];
			mat.shader = Shader.Find ("Custom/Invis");
			obj.renderer.materials[1] = mat;
		}
	}
}
