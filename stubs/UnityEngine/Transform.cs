// Stand-in for Unity's Transform (engine is not rebuilt): parent/children, Find by path, local and world position and scale (no rotation math).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (ReferenceEquals(parent, m_Parent)) return;
			bool wasActive = gameObject.activeInHierarchy;
			Vector3 worldPos = position;
			Vector3 worldScale = lossyScale;
			if ((object)m_Parent != null) m_Parent.m_Children.Remove(this);
			m_Parent = parent;
			if ((object)parent != null) parent.m_Children.Add(this);
			if (worldPositionStays)
			{
				position = worldPos;
				localScale = (object)parent == null ? worldScale : Vector3.Divide(worldScale, parent.lossyScale);
			}
			if (wasActive != gameObject.activeInHierarchy) gameObject.ActiveChanged(!wasActive);
		}

		public Vector3 lossyScale
		{
			get { return (object)m_Parent == null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return (object)m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
			set { localPosition = (object)m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			// Only scale and translation count here, in InverseTransformPoint and in
			// worldToLocalMatrix; localEulerAngles takes no part, while Unity's Transform also
			// applies rotation.
			return position + Vector3.Scale(lossyScale, point);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			return Vector3.Divide(point - position, lossyScale);
		}

		public Matrix4x4 worldToLocalMatrix
		{
			get
			{
				Vector3 s = Vector3.Divide(Vector3.one, lossyScale);
				return Matrix4x4.ScaleTranslate(s, -Vector3.Scale(s, position));
			}
		}

		// Walks a '/' path of child names; inside a placeholder a missing child is made.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in t.m_Children)
					if (child.name == part) { next = child; break; }
				if (next == null)
				{
					if (!gameObject.m_Placeholder) return null;
					GameObject made = new GameObject(part, t.gameObject.m_Live);
					made.m_Placeholder = true;
					next = made.transform;
					next.SetParent(t, false);
				}
				t = next;
			}
			return t;
		}

		public IEnumerator GetEnumerator()
		{
			return m_Children.ToArray().GetEnumerator();
		}
	}
}
