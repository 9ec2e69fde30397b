// Stand-in for UnityEngine.Transform: position, rotation and scale, local and world, and the
// parent/child hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform _parent;
		internal List<Transform> children = new List<Transform> ();
		Vector3 _localPosition = Vector3.zero;
		Quaternion _localRotation = Quaternion.identity;
		Vector3 _localScale = Vector3.one;

		internal Transform () { }

		public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }

		public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; } }

		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }

		public Vector3 localEulerAngles { get { return _localRotation.eulerAngles; } set { _localRotation = Quaternion.Euler (value); } }

		public Vector3 position {
			get { return _parent == null ? _localPosition : _parent.TransformPoint (_localPosition); }
			set { _localPosition = _parent == null ? value : _parent.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
			set { _localRotation = _parent == null ? value : Quaternion.Inverse (_parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }

		public Vector3 lossyScale { get { return _parent == null ? _localScale : Vector3.Scale (_parent.lossyScale, _localScale); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation (value); } }

		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation (Vector3.up, value); } }

		public Transform parent { get { return _parent; } set { SetParent (value, true); } }

		public Transform root { get { return _parent == null ? this : _parent.root; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) { return children [index]; }

		public void SetParent (Transform p) { SetParent (p, true); }

		public void SetParent (Transform p, bool worldPositionStays)
		{
			for (Transform t = p; t != null; t = t._parent)
				if (t == this)
					return;
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			bool wasActive = go.activeInHierarchy;
			if (_parent != null)
				_parent.children.Remove (this);
			_parent = p;
			if (p != null)
				p.children.Add (this);
			if (worldPositionStays) {
				position = pos;
				rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				_localScale = new Vector3 (Div (scale.x, ps.x), Div (scale.y, ps.y), Div (scale.z, ps.z));
			}
			Engine.HierarchyChanged (go, wasActive);
		}

		static float Div (float a, float b) { return b == 0f ? a : a / b; }

		public void DetachChildren ()
		{
			foreach (Transform t in children.ToArray ())
				t.SetParent (null);
		}

		/// <summary>
		/// A root transform always answers 0 here. In Unity, a root answers its index among the
		/// scene's root objects.
		/// </summary>
		public int GetSiblingIndex () { return _parent == null ? 0 : _parent.children.IndexOf (this); }

		public void SetSiblingIndex (int index)
		{
			// On a root this returns and changes nothing. In Unity, the same call reorders the
			// root among the scene's root objects.
			if (_parent == null)
				return;
			_parent.children.Remove (this);
			_parent.children.Insert (Mathf.Clamp (index, 0, _parent.children.Count), this);
		}

		public void SetAsFirstSibling () { SetSiblingIndex (0); }

		public void SetAsLastSibling () { SetSiblingIndex (int.MaxValue); }

		public bool IsChildOf (Transform p)
		{
			for (Transform t = this; t != null; t = t._parent)
				if (t == p)
					return true;
			return false;
		}

		/// <summary>
		/// A child by name or by path of names separated by "/", inactive ones included.
		/// </summary>
		public Transform Find (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/')) {
				if (part.Length == 0)
					continue;
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part) {
						next = c;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}

		public Transform FindChild (string path) { return Find (path); }

		public Vector3 TransformPoint (Vector3 p)
		{
			Vector3 local = _localPosition + _localRotation * Vector3.Scale (_localScale, p);
			return _parent == null ? local : _parent.TransformPoint (local);
		}

		public Vector3 TransformPoint (float x, float y, float z) { return TransformPoint (new Vector3 (x, y, z)); }

		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 local = _parent == null ? p : _parent.InverseTransformPoint (p);
			Vector3 v = Quaternion.Inverse (_localRotation) * (local - _localPosition);
			return new Vector3 (Div (v.x, _localScale.x), Div (v.y, _localScale.y), Div (v.z, _localScale.z));
		}

		public Vector3 TransformDirection (Vector3 d) { return rotation * d; }

		public Vector3 InverseTransformDirection (Vector3 d) { return Quaternion.Inverse (rotation) * d; }

		public Vector3 InverseTransformVector (Vector3 v) { return InverseTransformPoint (v) - InverseTransformPoint (Vector3.zero); }

		public void Translate (Vector3 translation) { Translate (translation, Space.Self); }

		public void Translate (Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.Self ? TransformDirection (translation) : translation;
		}

		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z), Space.Self); }

		public void Translate (float x, float y, float z, Space relativeTo) { Translate (new Vector3 (x, y, z), relativeTo); }

		public void Rotate (Vector3 eulers) { Rotate (eulers, Space.Self); }

		public void Rotate (Vector3 eulers, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler (eulers);
			if (relativeTo == Space.Self)
				_localRotation = _localRotation * q;
			else
				rotation = q * rotation;
		}

		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z), Space.Self); }

		public void Rotate (float x, float y, float z, Space relativeTo) { Rotate (new Vector3 (x, y, z), relativeTo); }

		public void Rotate (Vector3 axis, float angle) { Rotate (axis, angle, Space.Self); }

		public void Rotate (Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			if (relativeTo == Space.Self)
				_localRotation = _localRotation * q;
			else
				rotation = q * rotation;
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt (Transform target) { LookAt (target.position, Vector3.up); }

		public void LookAt (Transform target, Vector3 worldUp) { LookAt (target.position, worldUp); }

		public void LookAt (Vector3 worldPosition) { LookAt (worldPosition, Vector3.up); }

		public void LookAt (Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude > 0f)
				rotation = Quaternion.LookRotation (dir, worldUp);
		}

		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }
	}

	/// <summary>
	/// The transform of a UI object; its layout values are kept, not laid out.
	/// </summary>
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2 (100f, 100f);
		/// <summary>
		/// This is a plain field here and is not tied to sizeDelta or anchoredPosition. In Unity,
		/// offsetMax is derived from the anchors, sizeDelta and anchoredPosition, and setting it
		/// changes them.
		/// </summary>
		public Vector2 offsetMax;

		internal RectTransform () { }

		/// <summary>
		/// This stub treats the anchored position as the x and y of localPosition and keeps z. In
		/// Unity, the anchored position is measured from the anchors and pivot, so the two values
		/// differ unless the anchors and pivot meet at the parent's origin.
		/// </summary>
		public Vector2 anchoredPosition {
			get { return localPosition; }
			set { localPosition = new Vector3 (value.x, value.y, localPosition.z); }
		}

		public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
	}
}
