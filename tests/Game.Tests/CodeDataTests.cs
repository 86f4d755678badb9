using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xunit;

public class CodeDataTests
{
	/// <summary>
	/// Another start of the game (SettingsTests.Restart) on a data folder, against the test server,
	/// run to LogoScene.
	/// </summary>
	private class Game
	{
		private readonly Assembly m_Engine, m_Game;

		public Game(string dataPath)
		{
			string dataFolder = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
			Environment.SetEnvironmentVariable("UNITY_DATA_PATH", dataPath);
			try
			{
				SettingsTests.Restart restart = new SettingsTests.Restart();
				m_Engine = restart.LoadFromAssemblyName(new AssemblyName("UnityEngine"));
				m_Game = restart.LoadFromAssemblyName(new AssemblyName("Assembly-CSharp"));
				((dynamic)Activator.CreateInstance(m_Engine.GetType("UnityEngine.GameObject"), "GlobalScripts")).AddComponent(m_Game.GetType("GlobalScripts"));
				Assert.True(PumpUntil(() => (string)m_Engine.GetType("UnityEngine.Application").GetProperty("loadedLevelName").GetValue(null) == "LogoScene"));
			}
			finally { Environment.SetEnvironmentVariable("UNITY_DATA_PATH", dataFolder); }
		}

		private bool PumpUntil(Func<bool> condition)
		{
			for (int frame = 0; frame < 600 && !condition(); ++frame)
			{
				m_Engine.GetType("UnityEngine.PlayerLoop").GetMethod("RunFrame").Invoke(null, null);
				System.Threading.Thread.Sleep(5);
			}
			return condition();
		}

		/// <summary>
		/// The reply's ResCode to a request of GL.Inst.HttpNetMgr (its callback last, then the arguments).
		/// </summary>
		public int Request(string command, params object[] args)
		{
			object net = m_Game.GetType("GL").GetProperty("Inst").GetValue(null).GetType().GetProperty("HttpNetMgr").GetValue(m_Game.GetType("GL").GetProperty("Inst").GetValue(null));
			dynamic reply = null;
			List<object> arguments = new List<object>(args);
			arguments.Insert(args.Length == 0 ? 0 : arguments.Count - 1, (Action<object>)(cbData => reply = cbData));
			net.GetType().GetMethod(command).Invoke(net, arguments.ToArray());
			Assert.True(PumpUntil(() => reply != null));
			return reply.ResCode;
		}

		/// <summary>
		/// The format, then the building table loaded as at start-up; the building names DM then has.
		/// </summary>
		public List<string> LoadBuildings()
		{
			Assert.Equal(new[] { 0, 0 }, new[] { Request("FormatCodeData", true), Request("BuildingCodeData", true) });
			object all = Enum.ToObject(m_Game.GetType("GLEnum+TerritoryLandType"), (int)GLEnum.TerritoryLandType.All);
			List<string> names = new List<string>();
			foreach (dynamic building in ((dynamic)m_Game.GetType("DM").GetProperty("Inst").GetValue(null)).GetBuildingList((dynamic)all, true)) names.Add(building.Name);
			names.Sort();
			return names;
		}
	}

	static int Sent(int from) { return TheGame.Server.Requests.GetRange(from, TheGame.Server.Requests.Count - from).FindAll(r => JsonUtil.GetIntValue(r, "ProtocolID") / 100 == 11).Count; }

	[Fact]
	public void TheCodeTablesAreAskedForOnceAndAgainAfterTheServerRefusesTheirVersion()
	{
		Play.LoadCodeData();
		string dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		long version = (long)TheGame.Server.State["CodeDataVersion"];
		try
		{
			// a first start asks for both tables; a second reads them from their files
			int from = TheGame.Server.Requests.Count;
			Assert.Equal(new[] { "Castle", "Farm" }, new Game(dataPath).LoadBuildings());
			Assert.Equal(2, Sent(from));
			Game second = new Game(dataPath);
			from = TheGame.Server.Requests.Count;
			Assert.Equal(new[] { "Castle", "Farm" }, second.LoadBuildings());
			Assert.Equal(0, Sent(from));

			// new tables on the server: a request is refused, and the next start asks for both again
			TheGame.Server.State["CodeDataVersion"] = version + 1;
			Assert.Equal((int)ResError.INVALID_COMMON_TABLE_VERSION, second.Request("ServerTime"));
			Game third = new Game(dataPath);
			from = TheGame.Server.Requests.Count;
			Assert.Equal(new[] { "Castle", "Farm" }, third.LoadBuildings());
			Assert.Equal(2, Sent(from));
		}
		finally { TheGame.Server.State["CodeDataVersion"] = version; }
	}
}
