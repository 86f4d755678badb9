// Stand-in for Unity's Application (engine is not rebuilt): settings from UNITY_PLATFORM, UNITY_SYSTEM_LANGUAGE and UNITY_DATA_PATH; OpenURL, Quit and LoadLevel are recorded.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Read from an environment variable (Android when unset or unparsed); Unity reports the
		/// platform it runs on.
		/// </summary>
		public static readonly RuntimePlatform platform = Setting("UNITY_PLATFORM", RuntimePlatform.Android);
		public static readonly SystemLanguage systemLanguage = Setting("UNITY_SYSTEM_LANGUAGE", SystemLanguage.English);
		public static readonly string persistentDataPath = DataPath();

		// What the game asked of the device, for tests to read.
		public static readonly List<string> OpenedURLs = new List<string>();
		public static bool IsQuitRequested { get; private set; }
		public static string loadedLevelName { get; private set; }

		public static int targetFrameRate { get; set; } = -1;

		/// <summary>
		/// These calls only record what was asked; Unity opens the URL, quits the player or loads
		/// the scene.
		/// </summary>
		public static void OpenURL(string url)
		{
			OpenedURLs.Add(url);
		}

		public static void Quit()
		{
			IsQuitRequested = true;
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		private static T Setting<T>(string variable, T defaultValue) where T : struct
		{
			T value;
			return Enum.TryParse(Environment.GetEnvironmentVariable(variable), true, out value) ? value : defaultValue;
		}

		private static string DataPath()
		{
			string path = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
			if (string.IsNullOrEmpty(path)) path = Path.Combine(Path.GetTempPath(), "UnityPlayerData");
			Directory.CreateDirectory(path);
			return path;
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16,
		WebGLPlayer = 17
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
		Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
		Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}
}
