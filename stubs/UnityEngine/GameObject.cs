// Stand-in for Unity's GameObject (engine is not rebuilt): components, activation, Find, SendMessage, cloning and placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		// Every object of the running scene (not the Resources.Load placeholders until instantiated).
		internal static readonly List<GameObject> s_Live = new List<GameObject>();

		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_Live;
		// Made up by Resources.Load (or cloned from or found inside such an object).
		internal bool m_Placeholder;
		private readonly Transform m_Transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool live)
		{
			this.name = name;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			m_Live = live;
			if (live) s_Live.Add(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get { return m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			bool wasActive = activeInHierarchy;
			m_ActiveSelf = value;
			if (wasActive != activeInHierarchy) ActiveChanged(!wasActive);
		}

		// Awake/OnEnable or OnDisable for this object and the children that follow it.
		internal void ActiveChanged(bool nowActive)
		{
			if (!m_Live) return;
			foreach (Component c in m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_Destroyed) continue;
				if (nowActive) mb.Activate();
				else mb.Deactivate();
			}
			foreach (Transform child in m_Transform.m_Children.ToArray())
				if (child.gameObject.m_ActiveSelf) child.gameObject.ActiveChanged(nowActive);
		}

		#region Components
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			// RequireComponent is not honoured: only the given type is added, while Unity also
			// adds the components a type requires.
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && m_Live && activeInHierarchy) mb.Activate();
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c)) return c;
			// Where Unity returns null for a missing component, a placeholder adds an engine or
			// NGUI component on the spot, so later lookups return that same one.
			return m_Placeholder && IsMadeUp(type) ? AddComponent(type) : null;
		}

		// Inside a placeholder, engine and NGUI components are made up; the game's own never are.
		private static bool IsMadeUp(Type type)
		{
			return !type.IsAbstract && typeof(Component).IsAssignableFrom(type)
				&& type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component)
				&& type.Assembly.GetName().Name != "Assembly-CSharp";
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
				if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			CollectInChildren(list, includeInactive);
			return list.ToArray();
		}

		private void CollectInChildren<T>(List<T> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in m_Components)
				if (c is T) list.Add((T)(object)c);
			foreach (Transform child in m_Transform.m_Children)
				child.gameObject.CollectInChildren(list, includeInactive);
		}
		#endregion

		#region Find / SendMessage
		// Active objects only, by name or by a path of names ("/Root/Child" starts at a root).
		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject go in s_Live.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i]) { t = t.m_Parent; i--; }
				if (i < 0 && (!name.StartsWith("/") || t == null)) return go;
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		// Calls the method on every script of this object that has it (disabled scripts too).
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && Messages.Send(mb, methodName, value)) received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		#endregion

		#region Instantiate / Destroy
		internal override Object CloneObject()
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(map);
			clone.name = name + "(Clone)";
			// References that point inside the copied hierarchy are moved to the copies, as Unity does.
			foreach (Object copy in map.Values)
			{
				if (!(copy is Component) || copy is Transform) continue;
				for (Type t = copy.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						// Only fields that hold an Object directly are moved; references kept in
						// arrays or lists still point at the originals, whereas Unity moves those
						// too.
						Object value = f.GetValue(copy) as Object;
						Object mapped;
						if ((object)value != null && map.TryGetValue(value, out mapped)) f.SetValue(copy, mapped);
					}
			}
			if (clone.m_ActiveSelf) clone.ActiveChanged(true);
			return clone;
		}

		private GameObject CloneTree(Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(name, true);
			go.m_ActiveSelf = m_ActiveSelf;
			go.m_Placeholder = m_Placeholder;
			go.m_Transform.localPosition = m_Transform.localPosition;
			go.m_Transform.localScale = m_Transform.localScale;
			go.m_Transform.localEulerAngles = m_Transform.localEulerAngles;
			map[this] = go;
			map[m_Transform] = go.m_Transform;
			foreach (Component c in m_Components)
			{
				if (c is Transform) continue;
				Component copy = c.CloneFor(go);
				go.m_Components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in m_Transform.m_Children)
			{
				Transform copy = child.gameObject.CloneTree(map).m_Transform;
				copy.m_Parent = go.m_Transform;
				go.m_Transform.m_Children.Add(copy);
			}
			return go;
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			foreach (Transform child in m_Transform.m_Children.ToArray())
				child.gameObject.DestroyNow();
			foreach (Component c in m_Components.ToArray())
				c.DestroyNow();
			if (m_Transform.m_Parent != null) m_Transform.m_Parent.m_Children.Remove(m_Transform);
			m_Transform.m_Parent = null;
			s_Live.Remove(this);
			m_Destroyed = true;
		}
		#endregion
	}
}
