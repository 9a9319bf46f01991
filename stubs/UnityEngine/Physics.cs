// A stand-in for the Unity engine (not the engine): colliders, the ground, rigidbodies and the raycast.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Gravity and the raycast against axis-aligned boxes.
	/// </summary>
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
		}

		// The nearest collider whose box (position plus or minus half its scale) the ray meets; a box
		// that holds the origin is not met.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float[] o = { origin.x, origin.y, origin.z };
			float[] dir = { d.x, d.y, d.z };
			foreach (GameObject go in Engine.objects)
			{
				Collider c = go.collider;
				if (c == null || !go.activeInHierarchy)
					continue;
				Vector3 p = go.transform.position;
				Vector3 s = go.transform.localScale;
				float[] centre = { p.x, p.y, p.z };
				float[] half = { Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2 };
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float lo = centre[i] - half[i] - o[i], hi = centre[i] + half[i] - o[i];
					if (dir[i] == 0)
					{
						if (lo > 0 || hi < 0)
							far = float.NegativeInfinity;
						continue;
					}
					float t1 = lo / dir[i], t2 = hi / dir[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near >= 0 && near <= far && near <= maxDistance && (hitInfo.collider == null || near < hitInfo.distance))
				{
					hitInfo.collider = c;
					hitInfo.distance = near;
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// What a raycast met, and how far along.
	/// </summary>
	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class SphereCollider : Collider
	{
	}

	/// <summary>
	/// Moves its object and stops it at the ground, y = 0.
	/// </summary>
	public class CharacterController : Collider
	{
		public bool isGrounded => transform.position.y <= 0;

		public void Move(Vector3 motion)
		{
			Vector3 pos = transform.position + motion;
			if (pos.y < 0)
				pos.y = 0;
			transform.position = pos;
		}
	}

	public enum ForceMode
	{
		VelocityChange
	}

	/// <summary>
	/// Moves its object by velocity each frame, with gravity where useGravity.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += force;
		}
	}
}
