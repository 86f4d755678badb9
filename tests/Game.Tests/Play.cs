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

	/// <summary>
	/// The code tables a territory needs, read from the server's (other tests may have loaded other
	/// tables, and a loaded table is not asked for again).
	/// </summary>
	public static void LoadCodeData()
	{
		Dictionary<string, object> codeData = (Dictionary<string, object>)TheGame.Server.State["CodeData"];
		DM.CodeDataExtractor.ExtractFormatData(JsonUtil.Serialize(codeData["1112"]));
		DM.CodeDataExtractor.ExtractHeroUnitData(JsonUtil.Serialize(codeData["1102"]));
		DM.CodeDataExtractor.ExtractTechData(JsonUtil.Serialize(codeData["1104"]));
		DM.CodeDataExtractor.ExtractBuildingData(JsonUtil.Serialize(codeData["1101"]));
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
