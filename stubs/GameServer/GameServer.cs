// Stand-in for the game's server (not rebuilt): loopback HTTP; answers each protocol id from seed.json and the player's state kept for the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Project.Network.Http;

/// <summary>
/// Reads a packet the inverse way the client makes it (EncryptData of CompressData of JSON), checks
/// the rules every request passes, then runs the handler of its ProtocolID: a method marked
/// [Protocol(id)] in one of this class's files, one file per protocol group. A protocol id without
/// a handler gets the plain header (ResCode 0). A GET is a language file.
/// </summary>
public partial class GameServer
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	private class ProtocolAttribute : Attribute
	{
		public readonly int ID;
		public ProtocolAttribute(int id) { ID = id; }
	}

	private delegate void Handler(Dictionary<string, object> request, Dictionary<string, object> reply);

	private readonly HttpListener m_Listener = new HttpListener();
	private readonly Dictionary<int, Handler> m_Handlers = new Dictionary<int, Handler>();

	public string Url { get; private set; }
	/// <summary>
	/// seed.json as read; the handlers change it, so it is the player's state for the run.
	/// </summary>
	public Dictionary<string, object> State { get; private set; }
	/// <summary>
	/// Every packet received, in order.
	/// </summary>
	public List<Dictionary<string, object>> Requests { get; private set; }

	public GameServer(int port)
	{
		using (StreamReader seed = new StreamReader(typeof(GameServer).Assembly.GetManifestResourceStream("seed.json")))
		{
			State = (Dictionary<string, object>)JsonUtil.Deserialize(seed.ReadToEnd());
		}
		Requests = new List<Dictionary<string, object>>();
		LanguageFiles = MakeLanguageFiles();

		foreach (MethodInfo method in typeof(GameServer).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
		{
			foreach (ProtocolAttribute protocol in method.GetCustomAttributes<ProtocolAttribute>())
				m_Handlers[protocol.ID] = (Handler)method.CreateDelegate(typeof(Handler), this);
		}

		Url = "http://127.0.0.1:" + port + "/";
		m_Listener.Prefixes.Add(Url);
		m_Listener.Start();
		Task.Run(Serve);
	}

	public Dictionary<string, object> Player		{ get { return Dict(State["Player"]); } }
	public Dictionary<string, object> Territory		{ get { return Dict(State["Territory"]); } }

	/// <summary>
	/// For tests only: how far the server's clock runs from real time.
	/// </summary>
	public static TimeSpan TestClockShift;

	/// <summary>
	/// The server's clock: Korean time, as TimeManager expects it, in whole seconds as its times are sent.
	/// </summary>
	private static DateTime Now
	{
		get { DateTime now = DateTime.UtcNow.AddHours(9) + TestClockShift; return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond)); }
	}

	private static Dictionary<string, object> Dict(object value)
	{
		return (Dictionary<string, object>)value;
	}

	/// <summary>
	/// A time of the state: as the seed has it (text) or as a handler set it.
	/// </summary>
	private static DateTime ParseTime(object time)
	{
		DateTime result;
		if (time is DateTime) return (DateTime)time;
		DateTime.TryParseExact((string)time, TimeManager.DATETIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
		return result;
	}

	/// <summary>
	/// One request at a time, so the handlers need no locks.
	/// </summary>
	private async Task Serve()
	{
		while (true)
		{
			HttpListenerContext context = await m_Listener.GetContextAsync();
			try
			{
				byte[] data = context.Request.HttpMethod == "GET" ? LanguageFile(context.Request.Url.AbsolutePath) : Answer(context.Request.InputStream);
				if (data == null) context.Response.StatusCode = 404;
				else { context.Response.ContentLength64 = data.Length; context.Response.OutputStream.Write(data, 0, data.Length); }
			}
			catch (Exception e)
			{
				Console.WriteLine("GameServer: " + e);
				context.Response.StatusCode = 500;
			}
			context.Response.Close();
		}
	}

	private byte[] Answer(Stream input)
	{
		MemoryStream body = new MemoryStream();
		input.CopyTo(body);
		Dictionary<string, object> request = Dict(JsonUtil.Deserialize(Encoding.UTF8.GetString(CompressUtil.Decompress(SecurityUtil.Decrypt(body.ToArray())))));
		Requests.Add(request);

		int protocolID = JsonUtil.GetIntValue(request, ProtocolBase.PROTOCOLID_KEYSTRING);
		Dictionary<string, object> reply = new Dictionary<string, object>();
		reply[ProtocolBase.RESCODE_KEYSTRING] = ResError.SUCCESS;
		reply[ProtocolBase.RESMESSAGE_KEYSTRING] = string.Empty;
		reply[ProtocolBase.CODEDATAVERSION_KEYSTRING] = State["CodeDataVersion"];

		Handler handler;
		if (CheckRequest(protocolID, request, reply) && m_Handlers.TryGetValue(protocolID, out handler))
		{
			AccrueResources();
			handler(request, reply);
		}

		return SecurityUtil.Encrypt(CompressUtil.Compress(Encoding.UTF8.GetBytes(JsonUtil.Serialize(reply))));
	}

	/// <summary>
	/// The rules every request passes: the player is not banned; the client is not older than the
	/// seed's ClientVersion; a client holding code tables holds the server's version of them (the
	/// code data requests are exempt); the session is open (the session and pre-session requests,
	/// 1000 to 1004, are exempt).
	/// </summary>
	private bool CheckRequest(int protocolID, Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		long codeDataVersion = JsonUtil.GetLongValue(request, ProtocolBase.CODEDATAVERSION_KEYSTRING);

		if ((bool)Player["Banned"])
			return Fail(reply, ResError.BANNED_USER, "This account is banned.");
		if (ClientVersion(JsonUtil.GetStringValue(request, ProtocolBase.CLIENTVERSION_KEYSTRING)) < ClientVersion((string)State["ClientVersion"]))
		{
			reply[ProtocolBase.MARKETURL_KEYSTRING] = State["MarketURL"];
			return Fail(reply, ResError.INVALID_CLIENT_VERSION, "A new version of the game is out.");
		}
		if (codeDataVersion != ConfigData.CODEDATA_VERSION_NONE && codeDataVersion != (long)State["CodeDataVersion"] && protocolID / 100 != 11)
			return Fail(reply, ResError.INVALID_COMMON_TABLE_VERSION, "The game data has changed.");
		if (!(bool)Player["SessionOpen"] && protocolID > 1004)
			return Fail(reply, ResError.SESSION_CLOSED, "The session has closed.");
		return true;
	}

	private static Version ClientVersion(string clientVersion)
	{
		Version version;
		return Version.TryParse(clientVersion.Replace("Ver.", string.Empty), out version) ? version : new Version();
	}

	/// <summary>
	/// Each key of a state entry goes out in the reply.
	/// </summary>
	private static void AddEntry(Dictionary<string, object> reply, Dictionary<string, object> entry)
	{
		foreach (KeyValuePair<string, object> pair in entry)
			reply[pair.Key] = pair.Value;
	}

	private static bool Fail(Dictionary<string, object> reply, ResError resCode, string resMessage)
	{
		reply[ProtocolBase.RESCODE_KEYSTRING] = resCode;
		reply[ProtocolBase.RESMESSAGE_KEYSTRING] = resMessage;
		return false;
	}
}
