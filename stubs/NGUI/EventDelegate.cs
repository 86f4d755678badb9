// Stand-in for NGUI's EventDelegate (UI library is not rebuilt): a target method called by reflection.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
	public class Parameter
	{
		public object value;
		public Type expectedType;
	}

	MonoBehaviour m_Target;
	MethodInfo m_Method;
	string m_MethodName;
	Parameter[] m_Parameters = new Parameter[0];

	public EventDelegate() { }
	public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

	public string methodName { get { return m_MethodName; } }
	public Parameter[] parameters { get { return m_Parameters; } }

	public void Set(MonoBehaviour target, string methodName)
	{
		m_Target = target;
		m_MethodName = methodName;
		m_Method = null;
		// Private methods of base classes count too, as in NGUI.
		for (Type type = (target == null) ? null : target.GetType(); type != null && m_Method == null; type = type.BaseType)
		{
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (method.Name == methodName) { m_Method = method; break; }
			}
		}
		m_Parameters = new Parameter[(m_Method == null) ? 0 : m_Method.GetParameters().Length];
	}

	public bool Execute()
	{
		if (m_Target == null || m_Method == null) return false;
		object[] args = new object[m_Parameters.Length];
		for (int i = 0; i < args.Length; ++i) args[i] = (m_Parameters[i] == null) ? null : m_Parameters[i].value;
		m_Method.Invoke(m_Target, BindingFlags.DoNotWrapExceptions, null, args, null);
		return true;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		if (!list.Contains(ev)) list.Add(ev);
	}

	/// <summary>
	/// This stub has no one-shot delegates, whereas NGUI's list Execute also removes those marked
	/// oneShot after they run.
	/// </summary>
	public static void Execute(List<EventDelegate> list)
	{
		// A delegate may change the list while it runs.
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null) del.Execute();
			if (i < list.Count && list[i] == del) ++i;
		}
	}
}
