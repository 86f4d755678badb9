using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

public class SettingsTests
{
	/// <summary>
	/// The game after a restart: its assemblies loaded afresh (nothing kept in memory), reading the
	/// same data folder.
	/// </summary>
	internal class Restart : AssemblyLoadContext
	{
		private static readonly string[] s_Fresh = { "UnityEngine", "Assembly-CSharp", "NGUI", "Plugins", "GameServer", "Game.Tests" };

		public Restart() : base(false) { }

		protected override Assembly Load(AssemblyName name)
		{
			return Array.IndexOf(s_Fresh, name.Name) >= 0 ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
		}

		/// <summary>
		/// Runs a public static method of these tests in a game restarted on another platform, with the
		/// data folder these tests set as they load and its own server; this game's settings are put back.
		/// </summary>
		public static void OnPlatform(string platform, Type type, string method)
		{
			TheGame.Start();
			string[] names = { "UNITY_PLATFORM", "UNITY_DATA_PATH", "GAME_SERVER_URL" };
			string[] saved = Array.ConvertAll(names, Environment.GetEnvironmentVariable);
			Environment.SetEnvironmentVariable("UNITY_PLATFORM", platform);
			try
			{
				new Restart().LoadFromAssemblyName(type.Assembly.GetName()).GetType(type.FullName).GetMethod(method)
					.Invoke(null, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			finally
			{
				for (int index = 0; index < names.Length; ++index) Environment.SetEnvironmentVariable(names[index], saved[index]);
			}
		}

		public static dynamic ConfigData()
		{
			return Activator.CreateInstance(new Restart().LoadFromAssemblyName(new AssemblyName("Assembly-CSharp")).GetType("ConfigData"));
		}
	}

	private static int HeroProfileBundleVersion(dynamic config)
	{
		object bundleType = Enum.ToObject(((object)config).GetType().Assembly.GetType("GLEnum+BundleType"), (int)GLEnum.BundleType.HeroProfile);
		return (int)((object)config).GetType().GetMethod("GetBundleVersion").Invoke(config, new object[] { bundleType });
	}

	[Fact]
	public void SettingsSurviveARestartAndUnregisterRestoresTheDefaultsAndKeepsTheBundleVersions()
	{
		TheGame.Start();
		ConfigData config = DM.Inst.ConfigData;
		config.FrameRate = 30;
		config.BGMOn = false;
		config.SaveArmPresetData(new Dictionary<int, long> { { 1, 120 } });
		config.SetBundleVersion(GLEnum.BundleType.HeroProfile, 4);

		dynamic restarted = Restart.ConfigData();
		Assert.Equal(new object[] { 30, false, 120L, 4 },
			new object[] { restarted.FrameRate, restarted.BGMOn, restarted.LoadArmPresetData<Dictionary<int, long>>()[1], HeroProfileBundleVersion(restarted) });

		config.Unregister();
		restarted = Restart.ConfigData();
		Assert.Equal(new object[] { 30, true, null, 4 },
			new object[] { restarted.FrameRate, restarted.BGMOn, restarted.LoadArmPresetData<Dictionary<int, long>>(), HeroProfileBundleVersion(restarted) });
	}
}
