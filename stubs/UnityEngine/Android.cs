// Stand-in for Unity's Android bridge (engine is not rebuilt): no JVM; the calls the game makes get the answers of a plain device.
using System;
using System.IO;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal const int SDK_INT = 26;

		public AndroidJavaObject(string className, params object[] args)
		{
		}

		public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName); }
		public void Call(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(methodName); }
		public void CallStatic(string methodName, params object[] args) { }
		public T Get<T>(string fieldName) { return Answer<T>(fieldName); }
		public T GetStatic<T>(string fieldName) { return Answer<T>(fieldName); }

		public void Dispose()
		{
		}

		// The device's answer by method or field name; anything else gives the type's default.
		private static T Answer<T>(string name)
		{
			object value = null;
			switch (name)
			{
				case "currentActivity": value = new AndroidJavaObject("android.app.Activity"); break;
				case "getDateFormatPattern": value = "yyyy-MM-dd"; break;
				case "getUserCountry": value = "US"; break;
				case "getDeviceUUID": value = DeviceId(); break;
				case "SDK_INT": value = SDK_INT; break;
			}
			return value is T ? (T)value : default(T);
		}

		// Made once and kept in the data folder, as a device keeps its id.
		private static string DeviceId()
		{
			string path = Path.Combine(Application.persistentDataPath, "device_id.txt");
			if (!File.Exists(path)) File.WriteAllText(path, Guid.NewGuid().ToString("N"));
			return File.ReadAllText(path);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	public static class AndroidJNI
	{
		public static IntPtr FindClass(string name) { return new IntPtr(1); }
		public static IntPtr GetStaticFieldID(IntPtr clazz, string name, string sig) { return new IntPtr(1); }
		public static int GetStaticIntField(IntPtr clazz, IntPtr fieldID) { return AndroidJavaObject.SDK_INT; }
	}
}
