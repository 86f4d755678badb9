// Stand-in for Unity's Resources and TextAsset (engine is not rebuilt): no assets ship, so Load gives blank placeholders.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		// Like Unity's assets, one path and type loads the same object each time.
		private static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		// A prefab is a blank GameObject named as the path's last part (kept out of the scene until
		// instantiated); a text, texture or audio clip is a blank one of that type.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = systemTypeInstance.FullName + ":" + path;
			Object asset;
			if (s_Loaded.TryGetValue(key, out asset)) return asset;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (systemTypeInstance == typeof(TextAsset)) asset = new TextAsset();
			else if (typeof(Texture).IsAssignableFrom(systemTypeInstance)) asset = new Texture2D(1, 1);
			else if (systemTypeInstance == typeof(AudioClip)) asset = new AudioClip();
			else
			{
				GameObject go = new GameObject(name, false);
				go.m_Placeholder = true;
				asset = typeof(Component).IsAssignableFrom(systemTypeInstance) ? go.GetComponent(systemTypeInstance) : go;
			}
			if ((object)asset != null) asset.name = name;
			s_Loaded[key] = asset;
			return asset;
		}

		// Placeholders hold no memory worth freeing.
		public static void UnloadUnusedAssets()
		{
		}
	}

	public class TextAsset : Object
	{
		public string text { get { return string.Empty; } }
		public byte[] bytes { get { return new byte[0]; } }
	}
}
