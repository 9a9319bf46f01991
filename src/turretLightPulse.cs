/*
 * Pulses the child turretLight's range as radius × (offset + sin(angle)), advancing angle by
 * pulseSpeed each frame. With radius 4 and offset 2, the range swings between 4 and 12.
 */
using UnityEngine;

public class turretLightPulse : MonoBehaviour 
{
	float angle;
	Light light;
	public float pulseSpeed = 0.07f;
	public float radius = 4;
	public float offset = 2;
	
	float initialPulseSpeed;

	// Use this for initialization
	void Start () 
	{
		angle = 0;

		light = transform.FindChild ("turretLight").GetComponent<Light>();
		light.color = Color.green;
		
		// Saved so that ResetPulseSpeed can undo SetPulseSpeed.
		initialPulseSpeed = pulseSpeed;
	}

	// Update is called once per frame
	void Update () 
	{
		float pulse = Mathf.Sin (angle);
		
		light.range = radius * (offset + pulse);
		
		angle += pulseSpeed;
	}
	
	public void SetPulseSpeed(float f)
	{
		pulseSpeed = f;
	}
	
	public void ResetPulseSpeed()
	{
		pulseSpeed = initialPulseSpeed;
	}
}
