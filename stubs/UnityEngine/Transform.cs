// Stand-in for UnityEngine.Transform: the parent/children tree and local values, with world values derived along the chain.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentRef;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Setting it keeps the world position, rotation and scale (Unity 3/4 `transform.parent = p`).
		public Transform parent
		{
			get { return parentRef; }
			set
			{
				if (ReferenceEquals(value, parentRef)) return;
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentRef != null) parentRef.children.Remove(this);
				parentRef = value;
				if (value != null)
				{
					value.children.Add(this);
					localPosition = value.InverseTransformPoint(p);
					localRotation = Quaternion.Inverse(value.rotation) * r;
					localScale = Divide(s, value.lossyScale);
					if (value.go.isAsset && !go.isAsset)
						foreach (GameObject g in go.Tree()) g.isAsset = true;	// building a prefab
				}
				else
				{
					localPosition = p;
					localRotation = r;
					localScale = s;
				}
				Runtime.RefreshTree(go);
			}
		}

		public Vector3 position
		{
			get { return parentRef == null ? localPosition : parentRef.TransformPoint(localPosition); }
			set { localPosition = parentRef == null ? value : parentRef.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentRef == null ? localRotation : parentRef.rotation * localRotation; }
			set { localRotation = parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * value; }
		}

		public Vector3 lossyScale
		{
			get { return parentRef == null ? localScale : Vector3.Scale(parentRef.lossyScale, localScale); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set
			{
				// The shortest turn that points forward along the value (BillBoard sets it).
				Vector3 to = value.normalized;
				Vector3 axis = Vector3.Cross(Vector3.forward, to);
				float dot = System.Math.Clamp(Vector3.Dot(Vector3.forward, to), -1f, 1f);
				float angle = (float)System.Math.Acos(dot) * 57.29578f;
				// Unlike Unity, whose forward setter uses Quaternion.LookRotation(value) and so
				// keeps the right axis level under world up, this turns the shortest way from
				// world forward, so aiming up or down at an angle can roll the object about its
				// forward axis.
				rotation = axis.sqrMagnitude < 1e-8f ? (dot > 0 ? Quaternion.identity : Quaternion.AngleAxis(180f, Vector3.up)) : Quaternion.AngleAxis(angle, axis);
			}
		}
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public int childCount { get { return children.Count; } }

		public int GetChildCount()
		{
			return children.Count;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// A direct child by name (inactive ones too), or a path "a/b".
		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.children)
					if (c.go.objName == part) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}

		// Over a copy of the children, so the loop body may reparent or destroy them.
		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(children).GetEnumerator();
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		internal Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
			return parentRef == null ? p : parentRef.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = parentRef == null ? position : parentRef.InverseTransformPoint(position);
			return Divide(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
		}

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}
	}
}
