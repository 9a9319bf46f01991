/*
 * Sizes a fixed wall laser once, at start. A single raycast sets how long the line is, and the
 * child trigger box is stretched and moved to match that length.
 */
using UnityEngine;

public class WallLaser : MonoBehaviour 
{
	RaycastHit 	rayInfo;
	Vector3 distVec;
	public float maxLaserDistance = 2000.0f;

	// Use this for initialization
	void Start () 
	{
		// The box is switched off before the ray is cast so the ray cannot stop on it, and it is
		// switched back on afterwards.
		transform.FindChild("laserCollider").gameObject.SetActive(false);

		rayInfo = new RaycastHit();
		distVec = new Vector3(0, 0, 0);
		
		LineRenderer laser = GetComponent<LineRenderer>();
		
		Physics.Raycast(laser.transform.position, laser.transform.forward, out rayInfo);
		
		if (rayInfo.collider)
			distVec.z = rayInfo.distance;
		else
			distVec.z = maxLaserDistance;
		
		// Example: a hit at 10 gives 43, so the line ends at z 43. The box then gets scale.z 36.55
		// and position.z 17.63, and the line starts at z -8.6.
		distVec.z *= 4.3f;
		laser.SetPosition(1, distVec);

		transform.FindChild("laserCollider").gameObject.SetActive(true);

		BoxCollider cube = transform.FindChild("laserCollider").gameObject.GetComponent<BoxCollider>();

		Vector3 scale = cube.transform.localScale;
		Vector3 dist  = cube.transform.localPosition;
		
		scale.z = distVec.z + ((-distVec.z) * 0.15f);
		dist.z  = distVec.z / 2.0f - distVec.z * 0.09f;

		cube.transform.localScale    = scale;
		cube.transform.localPosition = dist;

		distVec.z = -distVec.z * 0.2f;

		laser.SetPosition(0, distVec);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
