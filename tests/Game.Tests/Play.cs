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
	/// The code tables a territory needs, as the start scenes load them: the building table by its
	/// request; the format, hero and tech tables (their requests are not in this part of the game) read
	/// from the server's.
	/// </summary>
	public static void LoadCodeData()
	{
		Dictionary<string, object> codeData = (Dictionary<string, object>)TheGame.Server.State["CodeData"];
		DM.CodeDataExtractor.ExtractFormatData(JsonUtil.Serialize(codeData["1112"]));
		DM.CodeDataExtractor.ExtractHeroUnitData(JsonUtil.Serialize(codeData["1102"]));
		DM.CodeDataExtractor.ExtractTechData(JsonUtil.Serialize(codeData["1104"]));
		Assert.Equal(0, Request(callBack => GL.Inst.HttpNetMgr.BuildingCodeData(callBack, true)).ResCode);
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
