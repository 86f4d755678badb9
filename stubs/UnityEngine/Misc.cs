// Stand-in for Unity's small engine services (engine is not rebuilt): Debug, attributes, Camera, BoxCollider, JsonUtility, Screen, Input, device info.
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	// An orthographic camera (NGUI's UI camera); rect is the normalized viewport of the screen.
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 1f;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
			set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
		}

		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }

		// No rotation: screen pixels around the viewport centre, orthographicSize world units per half height.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Rect r = pixelRect;
			float unit = orthographicSize * 2f / r.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - r.center.x) * unit, c.y + (position.y - r.center.y) * unit, c.z + position.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public static class JsonUtility
	{
		private static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
		{
			IncludeFields = true,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { EmptyArrays } }
		};

		// As Unity's serializer, an array field missing from the JSON is empty, not null.
		private static void EmptyArrays(JsonTypeInfo info)
		{
			if (info.Kind != JsonTypeInfoKind.Object) return;
			info.OnDeserialized = obj =>
			{
				foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					if (field.FieldType.IsArray && field.GetValue(obj) == null)
						field.SetValue(obj, Array.CreateInstance(field.FieldType.GetElementType(), 0));
			};
		}

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, s_Options);
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static bool fullScreen { get; set; } = true;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Input
	{
		public static bool multiTouchEnabled { get; set; } = true;
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}

	public static class SystemInfo
	{
		public static string operatingSystem
		{
			get { return Application.platform == RuntimePlatform.Android ? "Android OS 8.0.0 / API-" + AndroidJavaObject.SDK_INT : Environment.OSVersion.ToString(); }
		}
	}

	public static class Handheld
	{
		// How many times the game asked the device to vibrate, for tests to read.
		public static int VibrateCount { get; private set; }

		public static void Vibrate() { VibrateCount++; }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}
}

namespace UnityEngine.UI
{
	// Files import this namespace but use none of its types (uGUI is not used; the UI is NGUI).
	internal static class Namespace
	{
	}
}
