// Stand-in for Unity's UnityEngine.Object (engine is not rebuilt): names, Instantiate, Destroy, and a destroyed object equals null.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_Destroyed;
		private string m_Name = string.Empty;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public static Object Instantiate(Object original)
		{
			return original.CloneObject();
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)original.CloneObject();
		}

		// Unity destroys at the end of the frame (PlayerLoop.RunFrame).
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj != null) PlayerLoop.ScheduleDestroy(obj, Time.time + t);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj != null) obj.DestroyNow();
		}

		internal virtual Object CloneObject()
		{
			// The copy keeps the original's name, where Unity names a clone after the original
			// with "(Clone)" appended.
			return (Object)MemberwiseClone();
		}

		internal virtual void DestroyNow()
		{
			m_Destroyed = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.m_Destroyed;
			bool bNull = (object)b == null || b.m_Destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return this == (other as Object);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}
}
