// Stand-in for Unity's Component and Behaviour (engine is not rebuilt): the owner object and its lookups.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }

		public override string name
		{
			get { return m_GameObject.name; }
			set { m_GameObject.name = value; }
		}

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }

		// Instantiate of a component copies its whole object and gives the matching copy.
		internal override Object CloneObject()
		{
			GameObject copy = (GameObject)m_GameObject.CloneObject();
			return copy.m_Components[m_GameObject.m_Components.IndexOf(this)];
		}

		internal virtual Component CloneFor(GameObject go)
		{
			// A shallow copy of every field, so lists and arrays are shared with the original,
			// whereas Unity's Instantiate gives the copy its own serialized values.
			Component copy = (Component)MemberwiseClone();
			copy.m_GameObject = go;
			return copy;
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			MonoBehaviour mb = this as MonoBehaviour;
			if (mb != null) mb.Shutdown();
			m_GameObject.m_Components.Remove(this);
			m_Destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		private bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.m_Awoken && m_GameObject.activeInHierarchy)
					Messages.Send(mb, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}
}
