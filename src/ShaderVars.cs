using UnityEngine;

public class ShaderVars : MonoBehaviour {

    public bool geoColBool;

    /// <summary>
    /// Green: the 0 to 255 values are scaled to Color's 0 to 1 range.
    /// </summary>
    public Color geoColor = new Color(0, 255 / 255.0f, 44 / 255.0f, 1);

    public bool printDebug;

	// Use this for initialization
	void Start () {
        // Properties are only pushed when the material uses the Custom/Invis shader; other
        // materials are left alone.
        if (renderer.material.shader.name == "Custom/Invis")
        {
            renderer.material.SetColor("geoColor", geoColor);
            if (geoColBool == true)
            {
                // The shader takes the flag as a float: 1 for on, 0 for off.
                renderer.material.SetFloat("geoColBool", 1);
            }
            else
            {
                renderer.material.SetFloat("geoColBool", 0);
            }
        }
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerStay(Collider col)
    {
        if (col.name == "Player")
        {
            
        }
    }
}
