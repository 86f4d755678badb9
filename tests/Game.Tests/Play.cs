using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// What the player does and sees in the tests: a request's reply, the open popups, a label, a tap.
/// </summary>
public static class Play
{
	public static JStruct.CommonCBData Request(Action<Action<JStruct.CommonCBData>> send)
	{
		JStruct.CommonCBData reply = null;
		send(cbData => reply = cbData);
		Assert.True(TheGame.PumpUntil(() => reply != null), "no reply");
		return reply;
	}

	private static string s_SeedCodeData;

	/// <summary>
	/// The server's code tables as the seed has them (tests put theirs in their place).
	/// </summary>
	public static Dictionary<string, object> SeedCodeData
	{
		get
		{
			TheGame.Start();
			if (s_SeedCodeData == null) s_SeedCodeData = JsonUtil.Serialize(TheGame.Server.State["CodeData"]);
			return (Dictionary<string, object>)JsonUtil.Deserialize(s_SeedCodeData);
		}
	}

	/// <summary>
	/// The code tables loaded as at start-up, from the server's: the seed's, with the given ones (id,
	/// JSON with ' for ") in their place, under a new code data version, so the game's saved tables
	/// are refused and each is asked for again; then the user info.
	/// </summary>
	public static void LoadCodeData(params string[] tables)
	{
		Dictionary<string, object> codeData = SeedCodeData;
		for (int index = 0; index < tables.Length; index += 2)
			codeData[tables[index]] = JsonUtil.Deserialize(tables[index + 1].Replace('\'', '"'));
		TheGame.Server.State["CodeData"] = codeData;
		TheGame.Server.State["CodeDataVersion"] = (long)TheGame.Server.State["CodeDataVersion"] + 1;
		Request(GL.Inst.HttpNetMgr.ServerTime);
		IHttpNetworkManager net = GL.Inst.HttpNetMgr;
		// The format table first: the others' names and tips are read from it.
		Assert.Equal(0, Request(callBack => net.FormatCodeData(callBack, true)).ResCode);
		List<JStruct.CommonCBData> replies = new List<JStruct.CommonCBData>();
		foreach (Action<Action<JStruct.CommonCBData>, bool> load in new Action<Action<JStruct.CommonCBData>, bool>[] { net.BuildingCodeData, net.HeroUnitCodeData,
			net.ArmUnitCodeData, net.TechCodeData, net.VisualNovelCodeData, net.QuestCodeData, net.ShopItemCodeData, net.ManageInfoCodeData, net.VIPInfoCodeData,
			net.GuildCodeData, net.EventCodeData })
			load(replies.Add, true);
		Assert.True(TheGame.PumpUntil(() => replies.Count == 11), "no reply");
		Assert.All(replies, reply => Assert.Equal(0, reply.ResCode));
		// Then the player's own user info, as the login scene asks it.
		Assert.Equal(0, Request(net.UserInfo).ResCode);
	}

	/// <summary>
	/// The newest open popup of that type after a frame (popups load on the next frame), or null.
	/// </summary>
	public static T Popup<T>() where T : PopupBase
	{
		TheGame.Pump(1);
		return GL.Inst.PopupMgr.PopupList.FindLast(popup => popup is T) as T;
	}

	public static string Label(PopupBase popup, string path)
	{
		return popup.PopupRootObj.transform.Find("PopupPanel/" + path).GetComponent<UILabel>().text;
	}

	public static void Tap(PopupBase popup, string path)
	{
		popup.PopupRootObj.transform.Find("PopupPanel/" + path).gameObject.SendMessage("OnClick");
	}
}
