/*
 * These tests send HTTP requests to the test server and check that replies arrive, that packets
 * carry their protocol id and client version, and that error replies are routed by ResCode. Each
 * route ends somewhere observable: an alert, a scene change, an opened URL, a quit request or a
 * failure callback. The last test covers a refused connection and a server that never answers.
 * Server state changed for one request is restored right after it, so later requests in the same
 * test are unaffected.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class NetworkTests
{
	[Fact]
	public void ARequestGetsItsReplyAndAnErrorReplyIsShownAndRouted()
	{
		TheGame.Start();
		// A ResCode of 0 is a successful reply, and the quest list is then stored from it.
		Assert.Equal(0, Play.Request(GL.Inst.HttpNetMgr.QuestList).ResCode);
		Assert.Equal(GLEnum.QuestProgressType.New, DM.Inst.UserInfoData.GetUserQuestData(50001).ProgressType);
		// The server records each request, so the last one is the quest list packet just sent.
		Dictionary<string, object> packet = TheGame.Server.Requests[TheGame.Server.Requests.Count - 1];
		Assert.Equal(new object[] { 1700L, GL.Inst.ClientVersion }, new object[] { packet["ProtocolID"], packet["ClientVersion"] });

		// Starting in TerritoryScene makes the return to LogoScene observable.
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.TerritoryScene);
		TheGame.Server.Player["SessionOpen"] = false;
		JStruct.CommonCBData reply = Play.Request(GL.Inst.HttpNetMgr.CheckSession);
		TheGame.Server.Player["SessionOpen"] = true;
		// An error reply makes the check return false and shows an alert; its OK then routes the
		// game.
		Assert.False(GL.Inst.CheckNTCommonCBData(reply));
		AlertPopup alert = Play.Popup<AlertPopup>();
		Assert.Equal("The session has closed.", Play.Label(alert, "MessageLabel"));
		Play.Tap(alert, "OkBtn");
		Assert.Equal("LogoScene", Application.loadedLevelName);
	}

	[Fact]
	public void EachErrorResCodeHasItsRoute()
	{
		TheGame.Start();
		// Client too old: the market, then quit.
		TheGame.Server.State["ClientVersion"] = "Ver.9.0.0";
		JStruct.CommonCBData reply = Play.Request(GL.Inst.HttpNetMgr.ServerTime);
		TheGame.Server.State["ClientVersion"] = GL.Inst.ClientVersion;
		Assert.Equal(new object[] { (int)ResError.INVALID_CLIENT_VERSION, "https://example.com/market/game" }, new object[] { reply.ResCode, reply.MarketURL });
		GL.Inst.ShowNTErrorAlertPopup(reply);
		Play.Tap(Play.Popup<AlertPopup>(), "OkBtn");
		// The URL opened is a market link, not the reply's https MarketURL.
		Assert.Matches(@"^market://details\?id=[\w.]+$", Application.OpenedURLs[Application.OpenedURLs.Count - 1]);
		Assert.True(Application.IsQuitRequested);

		// Other code tables than the server's: back to LogoScene.
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.TerritoryScene);
		// A code table version different from the server's draws INVALID_COMMON_TABLE_VERSION.
		DM.Inst.ConfigData.CodeDataVersion = 7;
		reply = Play.Request(GL.Inst.HttpNetMgr.ServerTime);
		DM.Inst.ConfigData.CodeDataVersion = ConfigData.CODEDATA_VERSION_NONE;
		GL.Inst.ShowNTErrorAlertPopup(reply);
		Play.Tap(Play.Popup<AlertPopup>(), "OkBtn");
		Assert.Equal(new object[] { (int)ResError.INVALID_COMMON_TABLE_VERSION, "LogoScene" }, new object[] { reply.ResCode, Application.loadedLevelName });

		// Banned: the game quits.
		TheGame.Server.Player["Banned"] = true;
		reply = Play.Request(GL.Inst.HttpNetMgr.ServerTime);
		TheGame.Server.Player["Banned"] = false;
		// The loading popup is shown so that the test can check the ban route closes it.
		GL.Inst.ShowLoadingPopup();
		GL.Inst.ShowNTErrorAlertPopup(reply);
		Play.Tap(Play.Popup<AlertPopup>(), "OkBtn");
		Assert.Equal((int)ResError.BANNED_USER, reply.ResCode);
		Assert.Null(Play.Popup<LoadingPopup>());

		// Other codes: an alert whose OK closes the loading popup, or runs the caller's failure callback.
		GL.Inst.ShowLoadingPopup();
		// Territory 999 draws an error reply, which is routed by the default case.
		reply = Play.Request(callBack => GL.Inst.HttpNetMgr.SetCurrentTerritory(999, callBack));
		Assert.False(GL.Inst.CheckNTCommonCBData(reply));
		Play.Tap(Play.Popup<AlertPopup>(), "OkBtn");
		Assert.Null(Play.Popup<LoadingPopup>());
		bool failed = false;
		// With a failure callback, OK runs the callback instead.
		GL.Inst.CheckNTCommonCBData(reply, ok => failed = true);
		Play.Tap(Play.Popup<AlertPopup>(), "OkBtn");
		Assert.True(failed);
	}

	[Fact]
	public void NoAnswerIsANetworkErrorOrATimeout()
	{
		TheGame.Start();
		HttpNetworkManager netMgr = (HttpNetworkManager)GL.Inst.HttpNetMgr;
		string serverUrl = netMgr.ServerUrl;
		// Nothing listens on port 1 of the loopback address, so the connection fails and the reply
		// is a network error.
		netMgr.ServerUrl = "http://127.0.0.1:1/";
		JStruct.CommonCBData reply = Play.Request(netMgr.ServerTime);
		netMgr.ServerUrl = serverUrl;
		Assert.Equal(new object[] { (int)ResError.NETWORK_ERROR, GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorNetwork) },
			new object[] { reply.ResCode, reply.ResMessage });

		// A server that takes the connection and never answers.
		System.Net.Sockets.TcpListener silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		silent.Start();
		netMgr.ServerUrl = "http://127.0.0.1:" + ((System.Net.IPEndPoint)silent.LocalEndpoint).Port + "/";
		// A zero timeout ends the wait at once; 30 is restored afterwards.
		netMgr.RequestTimeout = 0;
		reply = Play.Request(netMgr.ServerTime);
		netMgr.RequestTimeout = 30;
		netMgr.ServerUrl = serverUrl;
		// The listener is stopped only after the reply has come, so the connection stays open with
		// no answer until the timeout.
		silent.Stop();
		Assert.Equal(GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorTimeout), reply.ResMessage);
	}
}
