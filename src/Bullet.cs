using UnityEngine;

/// <summary>
/// A fired bullet; it removes itself after lifeTime seconds, so the gun can fire again.
/// </summary>
public class Bullet : MonoBehaviour 
{
	public float lifeTime = 3.0f;
	
	// Use this for initialization
	void Start () 
	{
		Invoke("DestroyBullet", lifeTime);
	}
	
	void DestroyBullet()
	{
		Destroy(gameObject);
	}
}
