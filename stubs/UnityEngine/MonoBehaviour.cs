// Stand-in for Unity's MonoBehaviour (engine is not rebuilt): messages by name, coroutines and Invoke, driven by PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_Started;

		internal void Activate()
		{
			if (!m_Awoken)
			{
				m_Awoken = true;
				Messages.Send(this, "Awake", null);
			}
			if (enabled && !m_Destroyed && gameObject.activeInHierarchy) Messages.Send(this, "OnEnable", null);
		}

		internal void Deactivate()
		{
			if (enabled && m_Awoken) Messages.Send(this, "OnDisable", null);
			StopAllCoroutines();
		}

		internal void Shutdown()
		{
			if (m_Awoken)
			{
				if (enabled && gameObject.activeInHierarchy) Messages.Send(this, "OnDisable", null);
				Messages.Send(this, "OnDestroy", null);
			}
			StopAllCoroutines();
		}

		internal override Component CloneFor(GameObject go)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CloneFor(go);
			copy.m_Awoken = false;
			copy.m_Started = false;
			return copy;
		}

		#region Coroutines
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine);
			PlayerLoop.s_Coroutines.Add(c);
			c.Step();
			return c;
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = Messages.Find(GetType(), methodName);
			// A name with no matching method leaves m null and this line throws, where Unity logs
			// an error that the coroutine couldn't be started.
			IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			Coroutine c = StartCoroutine(routine);
			if (c != null) c.m_MethodName = methodName;
			return c;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) routine.m_Done = true;
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in PlayerLoop.s_Coroutines)
				if (c.m_Owner == this && c.m_Routine == routine) c.m_Done = true;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in PlayerLoop.s_Coroutines)
				if (c.m_Owner == this && c.m_MethodName == methodName) c.m_Done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in PlayerLoop.s_Coroutines)
				if (c.m_Owner == this && c.m_InvokeName == null) c.m_Done = true;
		}
		#endregion

		#region Invoke
		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Coroutine c = new Coroutine(this, InvokeRoutine(methodName, time, repeatRate));
			c.m_InvokeName = methodName;
			PlayerLoop.s_Coroutines.Add(c);
			c.Step();
		}

		private IEnumerator InvokeRoutine(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				// A name with no matching method is skipped without a word, while Unity logs that
				// the invoked method couldn't be called.
				Messages.Send(this, methodName, null);
				if (repeatRate <= 0f) yield break;
				yield return new WaitForSeconds(repeatRate);
			}
		}

		public void CancelInvoke()
		{
			foreach (Coroutine c in PlayerLoop.s_Coroutines)
				if (c.m_Owner == this && c.m_InvokeName != null) c.m_Done = true;
		}

		public void CancelInvoke(string methodName)
		{
			foreach (Coroutine c in PlayerLoop.s_Coroutines)
				if (c.m_Owner == this && c.m_InvokeName == methodName) c.m_Done = true;
		}
		#endregion
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	// A running coroutine; PlayerLoop resumes it once what it yielded is over.
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Routine;
		internal string m_MethodName;
		internal string m_InvokeName;
		internal bool m_Done;
		private object m_Wait;
		private float m_WaitUntil;
		private int m_Frame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Routine = routine;
		}

		// Never in the frame it yielded; then after null, the seconds, the WWW or the inner coroutine.
		internal bool Ready
		{
			get
			{
				if (Time.frameCount <= m_Frame) return false;
				WWW www = m_Wait as WWW;
				if (www != null) return www.isDone;
				Coroutine inner = m_Wait as Coroutine;
				if (inner != null) return inner.m_Done;
				return Time.time >= m_WaitUntil;
			}
		}

		internal void Step()
		{
			bool more;
			try
			{
				more = m_Routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				m_Done = true;
				return;
			}
			m_Wait = m_Routine.Current;
			m_Frame = Time.frameCount;
			WaitForSeconds wait = m_Wait as WaitForSeconds;
			m_WaitUntil = wait != null ? Time.time + wait.m_Seconds : 0f;
			IEnumerator nested = m_Wait as IEnumerator;
			if (nested != null) m_Wait = m_Owner.StartCoroutine(nested);
		}
	}

	// Unity's messages: instance methods found by name (public or not, base classes too).
	internal static class Messages
	{
		private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_Cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		internal static MethodInfo Find(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo found;
			if (s_Cache.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			s_Cache[key] = found;
			return found;
		}

		// Exceptions are logged and play goes on, as in Unity.
		internal static bool Send(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new object[] { value }, null);
				IEnumerator routine = result as IEnumerator;
				if (routine != null) mb.StartCoroutine(routine);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			return true;
		}
	}
}
