// A stand-in for the Unity engine (not the engine): the pose of an object and its place in the tree.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Position, rotation and scale relative to the parent; world values compose through the parents.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;

		public Quaternion localRotation
		{
			get => localRot;
			set => localRot = value.Normalised();
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : parent.rotation.Inverse() * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRot : parent.rotation * localRot;
			set => localRotation = parent == null ? value : parent.rotation.Inverse() * value.Normalised();
		}

		public Vector3 forward
		{
			get => rotation * Vector3.forward;
			set => rotation = Quaternion.LookRotation(value);
		}

		public Transform FindChild(string name) => children.Find(c => c.name == name);

		// Turns in local space.
		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = localRot * Quaternion.AngleAxis(angle, axis);
		}

		public void Rotate(float x, float y, float z)
		{
			localRotation = localRot * Quaternion.Euler(x, y, z);
		}
	}
}
