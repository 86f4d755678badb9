// Stand-in for Unity's player loop and Time (engine is not rebuilt): the one entry the player and tests call to run a frame.
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		private static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();

		// One frame: Time, Start for new scripts, Update, coroutines and invokes, LateUpdate, then pending destroys.
		public static void RunFrame()
		{
			Time.Advance();
			foreach (MonoBehaviour mb in Running())
				if (!mb.m_Started && IsRunning(mb))
				{
					mb.m_Started = true;
					Messages.Send(mb, "Start", null);
				}
			foreach (MonoBehaviour mb in Running())
				if (mb.m_Started && IsRunning(mb)) Messages.Send(mb, "Update", null);
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (!c.m_Done && c.m_Owner.m_Destroyed) c.m_Done = true;
				if (!c.m_Done && c.Ready) c.Step();
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
			foreach (MonoBehaviour mb in Running())
				if (mb.m_Started && IsRunning(mb)) Messages.Send(mb, "LateUpdate", null);
			List<KeyValuePair<Object, float>> due = s_Destroys.FindAll(d => d.Value <= Time.time);
			s_Destroys.RemoveAll(d => d.Value <= Time.time);
			foreach (KeyValuePair<Object, float> d in due) d.Key.DestroyNow();
		}

		public static void SendApplicationQuit()
		{
			foreach (MonoBehaviour mb in Running()) Messages.Send(mb, "OnApplicationQuit", null);
		}

		public static void SendApplicationPause(bool paused)
		{
			foreach (MonoBehaviour mb in Running()) Messages.Send(mb, "OnApplicationPause", paused);
		}

		internal static void ScheduleDestroy(Object obj, float time)
		{
			s_Destroys.Add(new KeyValuePair<Object, float>(obj, time));
		}

		private static bool IsRunning(MonoBehaviour mb)
		{
			return !mb.m_Destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		// The scripts of the live objects, taken before the phase so additions wait for the next one.
		private static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.s_Live)
				foreach (Component c in go.m_Components)
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}
	}

	public static class Time
	{
		private static readonly Stopwatch s_Watch = Stopwatch.StartNew();

		// Game time follows real time, set at the start of each frame.
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static int frameCount { get; private set; }

		public static float realtimeSinceStartup
		{
			get { return (float)s_Watch.Elapsed.TotalSeconds; }
		}

		internal static void Advance()
		{
			float now = realtimeSinceStartup;
			deltaTime = now - time;
			time = now;
			frameCount++;
		}
	}
}
