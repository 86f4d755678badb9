using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game once per test run as the player does (GlobalScripts on the engine stand-in), with
/// its data folder under the temp folder and the server stand-in on a free loopback port, and pumps
/// frames for the tests.
/// </summary>
public static class TheGame
{
	private static bool s_Started;

	public static GameServer Server { get; private set; }
	private static string s_SeedPlayer, s_SeedTerritory;

	/// <summary>
	/// Puts the server's player and territory back as the seed has them.
	/// </summary>
	public static void ResetServerPlayer()
	{
		Server.State["Player"] = JsonUtil.Deserialize(s_SeedPlayer);
		Server.State["Territory"] = JsonUtil.Deserialize(s_SeedTerritory);
	}

	/// <summary>
	/// The data folder is set as the test assembly loads, before any test reaches the engine.
	/// </summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void SetDataFolder()
	{
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N")));
	}

	public static void Start()
	{
		if (s_Started) return;
		s_Started = true;
		TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
		freePort.Start();
		int port = ((IPEndPoint)freePort.LocalEndpoint).Port;
		freePort.Stop();
		Server = new GameServer(port);
		s_SeedPlayer = JsonUtil.Serialize(Server.Player);
		s_SeedTerritory = JsonUtil.Serialize(Server.Territory);
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", Server.Url);
		new GameObject("GlobalScripts").AddComponent<GlobalScripts>();
		Assert.True(PumpUntil(() => Application.loadedLevelName == "LogoScene"), "the game did not reach LogoScene");
	}

	/// <summary>
	/// Runs frames until the condition holds (true) or the frames run out (false).
	/// </summary>
	public static bool PumpUntil(Func<bool> condition, int maxFrames = 600)
	{
		for (int frame = 0; frame < maxFrames; ++frame)
		{
			if (condition()) return true;
			PlayerLoop.RunFrame();
			System.Threading.Thread.Sleep(5);
		}
		return condition();
	}

	public static void Pump(int frames)
	{
		PumpUntil(() => false, frames);
	}
}
