// Stand-in for the game server's account requests (not rebuilt): session, server time, user info and language files.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;

public partial class GameServer
{
	/// <summary>
	/// The language files served by GET, by SystemLanguage name; made at start from the seed's
	/// Languages (section name, then tag and text).
	/// </summary>
	public Dictionary<string, string> LanguageFiles { get; private set; }

	[Protocol(1003)]	// CreateSession
	[Protocol(1004)]	// Login
	private void OpenSession(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Player["SessionOpen"] = true;
	}

	[Protocol(1006)]
	private void ServerTime(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		reply["CurrServerTime"] = Now;
	}

	/// <summary>
	/// The player's own user info.
	/// </summary>
	[Protocol(1008)]
	private void UserInfo(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		foreach (string key in new string[] { "UserID", "NickName", "PrimaryTerritoryID", "TradeGoodsStoragePlus", "DiamondCount", "VIPPoint" })
			reply[key] = Player[key];
	}

	/// <summary>
	/// .../<game>_{ver}_{lang}.xml (ServerLocalString's file name): the file of that language whatever
	/// the version, or none.
	/// </summary>
	private byte[] LanguageFile(string path)
	{
		string name = Path.GetFileNameWithoutExtension(path);
		string file;
		return LanguageFiles.TryGetValue(name.Substring(name.LastIndexOf('_') + 1), out file) ? Encoding.UTF8.GetBytes(file) : null;
	}

	/// <summary>
	/// The XML ServerLocalString parses: every section it requires, the tab and tip ones of type
	/// multi (a tag per popup, then a tag per tab).
	/// </summary>
	private Dictionary<string, string> MakeLanguageFiles()
	{
		Dictionary<string, string> files = new Dictionary<string, string>();
		foreach (KeyValuePair<string, object> language in Dict(State["Languages"]))
		{
			XElement root = new XElement("resources");
			foreach (string section in new string[] { "KingdomActionName", "PopupTitle", "PopupTabTitle", "PopupTipString", "ButtonString", "MessageString" })
			{
				object strings;
				Dict(language.Value).TryGetValue(section, out strings);
				root.Add(new XElement("data", new XAttribute("name", section), new XAttribute("type", section == "PopupTabTitle" || section == "PopupTipString" ? "multi" : "simple"),
					XmlStrings(strings as Dictionary<string, object>)));
			}
			files[language.Key] = root.ToString();
		}
		return files;
	}

	private static IEnumerable<XElement> XmlStrings(Dictionary<string, object> strings)
	{
		if (strings == null) yield break;
		foreach (KeyValuePair<string, object> entry in strings)
			yield return new XElement("string", new XAttribute("tag", entry.Key), entry.Value is string ? entry.Value : XmlStrings(Dict(entry.Value)));
	}
}
