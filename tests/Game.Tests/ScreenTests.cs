/*
 * Helpers and screen tests that drive the game UI the way a player would. Ui resets the game to
 * built-in strings, which is why the asserts compare labels with tag names. It also syncs the
 * clock, opens popups, finds children under a popup's PopupPanel by path, reads label text, sets
 * inputs, and taps by sending OnClick and then pumping two frames. ScreenTest's Dispose closes
 * every popup and removes leftover instant message effects, so each test starts with a bare UI.
 * The test classes load code data from single-quoted JSON and set server player fields, then open
 * a screen, tap through its flow, and check labels, active objects, server records and the calls
 * recorded by the ad and share libraries.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

/// <summary>
/// What the player sees and taps on the screens: popups, labels, taps, instant messages.
/// </summary>
public static class Ui
{
	/// <summary>
	/// Lets JSON be written with single quotes inside C# strings by turning every single quote into
	/// a double quote; a single quote meant to stay inside a value is converted too.
	/// </summary>
	public static string J(string json) { return json.Replace('\'', '"'); }

	/// <summary>
	/// The started game with its built-in strings (a string shows as its tag).
	/// </summary>
	public static void Start()
	{
		TheGame.Start();
		// Init comes after the saved language is set to Unknown, so the strings are read again
		// under that setting and not under whatever an earlier test left.
		DM.Inst.ConfigData.SavedLanguageCode = SystemLanguage.Unknown;
		GL.Inst.LocalStringMgr.Init();
	}

	/// <summary>
	/// The game's clock synced through its own requests to the server's, shifted by the given time from real time.
	/// </summary>
	public static void SyncClock(TimeSpan shift)
	{
		// The server's shift is set before the game asks for the time, so the reply already
		// carries it.
		GameServer.TestClockShift = shift;
		GL.Inst.TimeMgr.UpdateServerTime();
		// Waits until the game clock is within 2 seconds of UtcNow.AddHours(9) plus the shift, and
		// until no LoadingPopup remains.
		Assert.True(TheGame.PumpUntil(() => Math.Abs((GL.Inst.TimeMgr.ServerTime - DateTime.UtcNow.AddHours(9) - shift).TotalSeconds) < 2 && Play.Popup<LoadingPopup>() == null));
	}

	/// <summary>
	/// Formats the server time the given number of seconds ahead (negative means past) with
	/// DateTimeString, the form the event JSON's StartTime field takes below.
	/// </summary>
	public static string At(double seconds) { return GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ServerTime.AddSeconds(seconds)); }

	/// <summary>
	/// Shows the popup as its caller would (fields set by fill) and lets it load.
	/// </summary>
	public static T Open<T>(Action<T> fill = null) where T : PopupBase
	{
		// fill runs after ShowPopup returns but before the two frames are pumped, so the fields it
		// sets are in place when the popup loads.
		Start();
		T popup = GL.Inst.PopupMgr.ShowPopup<T>();
		if (fill != null) fill(popup);
		TheGame.Pump(2);
		return popup;
	}

	/// <summary>
	/// The newest open popup of that type after a frame, or null.
	/// </summary>
	public static T Top<T>() where T : PopupBase
	{
		// Two frames are pumped first, so a popup opened by the last action is in the list;
		// FindLast picks the most recently added one of that type and returns null when none
		// matches.
		TheGame.Pump(2);
		return GL.Inst.PopupMgr.PopupList.FindLast(popup => popup is T) as T;
	}

	/// <summary>
	/// Paths are relative to the root's PopupPanel child, so callers leave that prefix out;
	/// Transform.Find returns null on a wrong path, which surfaces as a NullReferenceException in
	/// the callers.
	/// </summary>
	public static Transform Part(PopupBase popup, string path) { return popup.PopupRootObj.transform.Find("PopupPanel/" + path); }
	public static string Text(Transform root, string path) { return root.Find(path).GetComponent<UILabel>().text; }
	public static string Text(PopupBase popup, string path) { return Part(popup, path).GetComponent<UILabel>().text; }

	public static void Tap(Transform button)
	{
		// SendMessage calls OnClick on every script on the button's object; the two frames then
		// let any popups or requests the tap started move on.
		button.gameObject.SendMessage("OnClick");
		TheGame.Pump(2);
	}

	public static void Tap(PopupBase popup, string path) { Tap(Part(popup, path)); }

	/// <summary>
	/// Only sets the value, without pumping; the popup reads it when the next tap arrives.
	/// </summary>
	public static void Input(PopupBase popup, string path, string text) { Part(popup, path).GetComponent<UIInput>().value = text; }

	public static void CloseAll()
	{
		// ToArray copies the list first, so ClosePopup can change PopupList without breaking the
		// loop.
		foreach (PopupBase popup in GL.Inst.PopupMgr.PopupList.ToArray()) popup.ClosePopup();
		TheGame.Pump(2);
	}
}

/// <summary>
/// A screen test closes what it opened (popups, instant messages), so later tests start bare.
/// </summary>
public abstract class ScreenTest : IDisposable
{
	public void Dispose()
	{
		// Instant message effects sit under the UI root rather than in PopupList, so CloseAll does
		// not reach them; DestroyImmediate removes them at once instead of at the end of the
		// frame.
		Ui.CloseAll();
		foreach (Transform child in GL.Inst.GameUIRootObj.transform)
			if (child.name == "InstantMessageEffect(Clone)") UnityEngine.Object.DestroyImmediate(child.gameObject);
	}
}

public class EventScreenTests : ScreenTest
{
	/// <summary>
	/// Common parent of the event list and the two countdown labels.
	/// </summary>
	private static Transform Offset(EventMainPopup popup) { return Ui.Part(popup, "ContentsUI/Anchor_MM/Offset/Anchor_L"); }

	private static List<Transform> Rows(EventMainPopup popup)
	{
		List<Transform> rows = new List<Transform>();
		// Inactive children are not counted as rows.
		foreach (Transform row in Offset(popup).Find("EventPanel"))
			if (row.gameObject.activeSelf) rows.Add(row);
		return rows;
	}

	/// <summary>
	/// Default timers: crack 7230 s is 2:00:30 and diaReset 1830 s is 0:30:30 ahead, so the
	/// countdowns begin with 02:00: and 00:30:. Of the four default events, the third (MarketType
	/// 0, starting 60 s ahead) is expected to be left out, leaving three rows.
	/// </summary>
	private static EventMainPopup OpenEvents(string events = null, double crack = 7230, double diaReset = 1830)
	{
		Ui.Start();
		Ui.CloseAll();
		Play.LoadCodeData("1112", "{'FormatDataList':[{'FID':901,'Val':'Weekly deals'},{'FID':902,'Val':'Every week'},{'FID':903,'Val':'Double diamonds'},{'FID':904,'Val':'Buy twice'},{'FID':905,'Val':'Festival'},{'FID':906,'Val':'Join in'}]}", "1113", events ?? "{'EventDataList':["
			+ "{'EventType':0,'MarketType':-1,'TitleFmID':901,'DescriptionFmID':902,'ProfileSpriteName':'Week','StartTime':'0000-00-00 00:00:00','DurationTime':-1},"
			+ "{'EventType':1,'MarketType':1,'TitleFmID':903,'DescriptionFmID':904,'StartTime':'0000-00-00 00:00:00','DurationTime':-1},"
			+ "{'EventType':2,'MarketType':0,'TitleFmID':905,'DescriptionFmID':906,'StartTime':'" + Ui.At(60) + "','DurationTime':60},"
			+ "{'EventType':2,'MarketType':-1,'TitleFmID':905,'DescriptionFmID':906,'IconSpriteName':'Gift','URLScheme':'https://example.com/festival','StartTime':'" + Ui.At(3630) + "','DurationTime':7200}],"
			+ "'WeeklyDataList':[{'IconSpriteName':'Gold','ProgressFlag':1},{'IconSpriteName':'Iron','ProgressFlag':0},{'IconSpriteName':'Wood','ProgressFlag':1}]}");
		// Both times are set relative to the synced server time, so the two countdown labels have
		// known starting values.
		DM.Inst.UserInfoData.KingdomCrackStartTime = GL.Inst.TimeMgr.ServerTime.AddSeconds(crack);
		DM.Inst.UserInfoData.CurrTerritoryData.DoubleEventFlagResetStartTime = GL.Inst.TimeMgr.ServerTime.AddSeconds(diaReset);
		return Ui.Open<EventMainPopup>();
	}

	[Fact]
	public void TheEventListShowsEachEventWithItsTimersAndItsDetailButtonLeadsOn()
	{
		EventMainPopup popup = OpenEvents();
		Assert.Equal("EventMainPopup", Ui.Text(popup, "TitleLabel"));
		// 2:00:30 still begins with 02:00: even after the few seconds the test takes.
		Assert.StartsWith("EventNextEarthquake 02:00:", Ui.Text(Offset(popup), "CountDownUI/LabelOffset/EarthquakeLabel"));
		Assert.StartsWith("EventNextDiaDouble 00:30:", Ui.Text(Offset(popup), "CountDownUI/LabelOffset/DiaEventLabel"));

		// The Apple-only event is left out; rows keep the code data order.
		List<Transform> rows = Rows(popup);
		Assert.Equal(3, rows.Count);
		Transform week = rows[0], dia = rows[1], fest = rows[2];
		// The weekly row takes its title and description from format IDs 901 and 902. Only the
		// weekly entries with ProgressFlag 1, Gold and Wood, fill the two icon slots.
		Assert.Equal(new[] { "Week", "Weekly deals", "Every week", "EventRunning", "Gold", "Wood", "EventDetail" }, new[] { week.Find("ProfileUI/CommonEventItemProfileUI(Clone)/ProfileSprite").GetComponent<UISprite>().spriteName,
			Ui.Text(week, "ProfileUI/CommonEventItemProfileUI(Clone)/LabelOffset/TitleLabel"),
			Ui.Text(week, "Contents/Info/LabelOffset/InfoLabel"), Ui.Text(week, "Contents/WeekInfo/LabelOffset/InfoLabel"),
			week.Find("Contents/WeekInfo/IconUI/IconSprite").GetComponent<UISprite>().spriteName, week.Find("Contents/WeekInfo/IconUI/Icon2Sprite").GetComponent<UISprite>().spriteName,
			Ui.Text(week, "Contents/ButtonUI/InfoBtn/LabelOffset/BtnLabel") });
		// A weekly row shows only its WeekInfo block; DiaDoubleInfo and SubInfo stay hidden.
		Assert.Equal(new[] { true, false, false }, new[] { week.Find("Contents/WeekInfo").gameObject.activeSelf, week.Find("Contents/DiaDoubleInfo").gameObject.activeSelf, week.Find("Contents/SubInfo").gameObject.activeSelf });
		// The diamond row's button reads EventGo, while the weekly row's reads EventDetail.
		Assert.Equal("EventGo", Ui.Text(dia, "Contents/ButtonUI/InfoBtn/LabelOffset/BtnLabel"));
		// The diamond event has no duration of its own, so its end countdown follows
		// DoubleEventFlagResetStartTime, 1830 s ahead.
		Assert.StartsWith("EventEnd 00:30:", Ui.Text(dia, "Contents/DiaDoubleInfo/LabelOffset/InfoLabel"));
		Assert.True(dia.Find("Contents/DiaDoubleInfo").gameObject.activeSelf);
		// The festival starting 3630 s ahead counts down to its start from 01:00:30 and shows its
		// icon.
		Assert.StartsWith("EventStart 01:00:", Ui.Text(fest, "Contents/SubInfo/LabelOffset/InfoLabel"));
		Assert.Equal("Gift", fest.Find("Contents/SubInfo/IconSprite").GetComponent<UISprite>().spriteName);

		// Each row's button leads somewhere different: WeekEventPopup for the weekly row, the shop
		// on its Cash tab for the diamond row, and the festival's URLScheme for the last row.
		Ui.Tap(week.Find("Contents/ButtonUI/InfoBtn"));
		Assert.Equal("WeekEventPopup", Ui.Text(Ui.Top<WeekEventPopup>(), "TitleLabel"));
		Ui.Tap(dia.Find("Contents/ButtonUI/InfoBtn"));
		Assert.Equal(GLEnum.ShopItemTabType.Cash, Ui.Top<ShopItemListPopup>().ActiveTab);
		Ui.Tap(fest.Find("Contents/ButtonUI/InfoBtn"));
		Assert.Equal("https://example.com/festival", Application.OpenedURLs[Application.OpenedURLs.Count - 1]);
	}

	/// <summary>
	/// Builds a time-limited event (EventType 2, MarketType -1) that starts start seconds from now
	/// and lasts duration seconds; the duration goes into the JSON as given, -1 included.
	/// </summary>
	private static string TimeLimit(double start, long duration, string icon = "")
	{
		return "{'EventType':2,'MarketType':-1,'IconSpriteName':'" + icon + "','StartTime':'" + Ui.At(start) + "','DurationTime':" + duration + "}";
	}

	[Fact]
	public void TimedRowsShowStartEndOrFinishAndOnlyLiveCountdownsTick()
	{
		// The rows are: running (started 60 s ago, lasting 3630 s), finished (started 7200 s ago,
		// lasted 60 s), one with duration -1, and a diamond event. Crack and reset both lie 5 s in
		// the past.
		EventMainPopup popup = OpenEvents("{'EventDataList':[" + TimeLimit(-60, 3630, "Gift") + "," + TimeLimit(-7200, 60) + "," + TimeLimit(-60, -1) + ",{'EventType':1,'MarketType':-1}]}", -5, -5);
		List<Transform> rows = Rows(popup);
		// 3630 − 60 leaves 3570 s, which formats as 00:59:30.
		Assert.StartsWith("EventEnd 00:59:", Ui.Text(rows[0], "Contents/SubInfo/LabelOffset/InfoLabel"));
		// The row with duration -1 shows an empty label instead of a countdown, and the finished
		// row shows EventFinish.
		Assert.Equal(new[] { "EventFinish", "" }, new[] { Ui.Text(rows[1], "Contents/SubInfo/LabelOffset/InfoLabel"), Ui.Text(rows[2], "Contents/SubInfo/LabelOffset/InfoLabel") });
		Assert.Equal(new[] { true, false }, new[] { rows[0].Find("Contents/SubInfo/IconSprite").gameObject.activeSelf, rows[1].Find("Contents/SubInfo/IconSprite").gameObject.activeSelf });
		// Times already past show 00:00:00 rather than a negative count.
		Assert.Equal("EventEnd 00:00:00", Ui.Text(rows[3], "Contents/DiaDoubleInfo/LabelOffset/InfoLabel"));
		Assert.Equal("EventNextEarthquake 00:00:00", Ui.Text(Offset(popup), "CountDownUI/LabelOffset/EarthquakeLabel"));
		// Only the running row keeps a one-second timer.
		Assert.Equal(new[] { true, false, false, false, false }, new[] { rows[0].GetComponent<SimpleTimer>() != null, rows[1].GetComponent<SimpleTimer>() != null,
			rows[2].GetComponent<SimpleTimer>() != null, rows[3].GetComponent<SimpleTimer>() != null, Ui.Part(popup, "ContentsUI").GetComponent<SimpleTimer>() != null });
		string before = Ui.Text(rows[0], "Contents/SubInfo/LabelOffset/InfoLabel");
		// The running label must change by itself while frames are pumped, which shows its timer
		// ticks.
		Assert.True(TheGame.PumpUntil(() => Ui.Text(rows[0], "Contents/SubInfo/LabelOffset/InfoLabel") != before));

		// Rebuilding the list replaces its rows.
		Ui.Part(popup, "ContentsUI").GetComponent<EventMainPopupContentsUI>().UpdateUIData();
		TheGame.Pump(2);
		// A count of four, not eight, shows that none of the earlier rows survived the rebuild.
		Assert.Equal(4, Rows(popup).Count);
	}

	[Fact]
	public void ADailyEventRunningPastMidnightShowsItsEndOnAMonthsLastDay()
	{
		// 01:00:30 on 31 January: the daily event from 22:00 for four hours started the evening before.
		Ui.Start();
		// The shift is the gap between the target moment and real time, so the synced clock reads
		// that moment.
		Ui.SyncClock(new DateTime(2027, 1, 31, 1, 0, 30) - DateTime.UtcNow.AddHours(9));
		try
		{
			// The event starts at 22:00 and lasts 14400 s, so it ends at 02:00; at 01:00:30 that
			// leaves 59:30.
			EventMainPopup popup = OpenEvents("{'EventDataList':[{'EventType':2,'MarketType':-1,'StartTime':'0001-01-01 22:00:00','DurationTime':14400}]}");
			Assert.StartsWith("EventEnd 00:59:", Ui.Text(Rows(popup)[0], "Contents/SubInfo/LabelOffset/InfoLabel"));
		}
		finally
		{
			// Syncs back to zero shift even when the assert fails, so later tests run on real
			// time.
			Ui.SyncClock(TimeSpan.Zero);
		}
	}
}

public class OptionScreenTests : ScreenTest
{
	/// <summary>
	/// The options popup is not in this part of the game: its profile page is put under a placeholder
	/// of it, for a player logged in with that type, ID and password "secret1".
	/// </summary>
	private static Transform OpenProfile(GLEnum.LoginType type, string id)
	{
		Ui.Start();
		Ui.CloseAll();
		GL.Inst.SoundMgr.MakeGlobalSoundList();
		// Passwords must be 4 to 12 characters; the guest test relies on 3 being too short.
		Play.LoadCodeData("1109", "{'MinCharPassword':4,'MaxCharPassword':12}");
		ConfigData config = DM.Inst.ConfigData;
		config.LoginType = type;
		config.LoginID = id;
		config.LoginPW = "secret1";
		// The prefab is instantiated under the UI root and GameOptionProfileUI is added to its
		// ProfileUI child; two frames let the page fill its labels.
		GameObject page = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/GameOptionPopup"));
		page.transform.parent = GL.Inst.GameUIRootObj.transform;
		page.transform.Find("ProfileUI").gameObject.AddComponent<GameOptionProfileUI>();
		TheGame.Pump(2);
		return page.transform.Find("ProfileUI");
	}

	/// <summary>
	/// activeSelf reads only the object's own flag, not whether its parents are active.
	/// </summary>
	private static bool Shows(Transform page, string path) { return page.Find(path).gameObject.activeSelf; }

	/// <summary>
	/// Types into the newest InputPopup and taps its OK.
	/// </summary>
	private static void Answer(string text)
	{
		InputPopup input = Ui.Top<InputPopup>();
		Ui.Input(input, "Input", text);
		Ui.Tap(input, "OkBtn");
	}

	private static void Confirm()
	{
		Ui.Tap(Ui.Top<AlertPopup>(), "OkBtn");
	}

	[Fact]
	public void AGameIDPlayerSeesTheAccountAndEditsItAfterThePassword()
	{
		Transform page = OpenProfile(GLEnum.LoginType.BrirevanID, "aria");
		// Without a recorded GameIDChangeTime, the seven-day limit cannot refuse the change below.
		TheGame.Server.Player.Remove("GameIDChangeTime");
		Assert.Equal(new[] { "OptGameID", "aria", "OptEditGameIDInfo", "OptGameLogout", "OptGameLeave", "OptAdMob", "ShowGoogleAdMobMessage" }, new[] { Ui.Text(page, "GameID/Title/LabelOffset/TitleLabel"),
			Ui.Text(page, "GameID/Contents/LabelOffset/ContentsLabel"), Ui.Text(page, "GameID/ButtonUI/Edit/LabelOffset/BtnLabel"), Ui.Text(page, "GameID/ButtonUI/Logout/LabelOffset/BtnLabel"),
			Ui.Text(page, "GameID/ButtonUI/Leave/LabelOffset/BtnLabel"), Ui.Text(page, "AdMob/ShowBtn/LabelOffset/BtnLabel"), Ui.Text(page, "AdMob/Contents/LabelOffset/ContentsLabel") });
		Assert.Equal(new[] { true, true, true, true, true }, new[] { Shows(page, "GameID/ButtonUI/Edit"), Shows(page, "GameID/ButtonUI/Create"),
			Shows(page, "GameID/ButtonUI/Logout"), Shows(page, "GameID/ButtonUI/Leave"), Shows(page, "AdMob") });
		// With Create shown, Logout sits at x 62.5; EachLoginTypeShowsItsIDAndButtons expects 0
		// when Create is hidden.
		Assert.Equal(new Vector3(62.5f, 0, 0), page.Find("GameID/ButtonUI/Logout").localPosition);

		// A wrong password is refused; the right one opens the game ID change.
		Ui.Tap(page.Find("GameID/ButtonUI/Edit"));
		InputPopup input = Ui.Top<InputPopup>();
		// The password prompt masks what is typed.
		Assert.Equal(new object[] { "OptPW", UIInput.InputType.Password }, new object[] { Ui.Text(input, "TitleLabel"), Ui.Part(input, "Input").GetComponent<UIInput>().inputType });
		// A wrong password leaves the LoginNOPW instant message and opens no GameIDPopup.
		Answer("secret2");
		Assert.Equal("LoginNOPW", GL.Inst.EffectMgr.InstantMessage);
		Assert.Null(Ui.Top<GameIDPopup>());
		Ui.Tap(page.Find("GameID/ButtonUI/Edit"));
		Answer("secret1");
		GameIDPopup gameID = Ui.Top<GameIDPopup>();
		// The change popup shows the current ID in a disabled field, so only the password and
		// email can change.
		Assert.Equal(new object[] { "GameIDChangePopup", "aria", false }, new object[] { Ui.Text(gameID, "TitleLabel"), Ui.Part(gameID, "ID/Input").GetComponent<UIInput>().value, Ui.Part(gameID, "ID/Input").GetComponent<UIInput>().enabled });
		Ui.Input(gameID, "PW/Input", "newpass1");
		Ui.Input(gameID, "PWRE/Input", "newpass1");
		Ui.Input(gameID, "Email/Input", "aria@example.com");
		Ui.Tap(gameID, "OkBtn");
		Assert.True(TheGame.PumpUntil(() => Ui.Top<AlertPopup>() != null));
		Assert.Equal("ChangeGameIDInfoSuccessTitle", Ui.Text(Ui.Top<AlertPopup>(), "TitleLabel"));
		Assert.Null(Ui.Top<GameIDPopup>());
		// The new password is stored both in the local config and on the server player, along with
		// the email.
		Assert.Equal(new object[] { "newpass1", "newpass1", "aria@example.com" }, new object[] { DM.Inst.ConfigData.LoginPW, TheGame.Server.Player["Password"], TheGame.Server.Player["Email"] });
	}

	[Fact]
	public void AGameIDPlayerLeavesAfterThePasswordAndTwoConfirmations()
	{
		Transform page = OpenProfile(GLEnum.LoginType.BrirevanID, "aria");
		// Leaving needs a first confirm, the password, a last confirm, and then the server reply.
		Ui.Tap(page.Find("GameID/ButtonUI/Leave"));
		Assert.Equal("LeaveGameConfirmMessage", Ui.Text(Ui.Top<AlertPopup>(), "MessageLabel"));
		Confirm();
		Answer("secret1");
		Assert.Equal("LeaveGameLastConfirmMessage", Ui.Text(Ui.Top<AlertPopup>(), "MessageLabel"));
		Confirm();
		Assert.True(TheGame.PumpUntil(() => Ui.Top<AlertPopup>() != null));
		Assert.Equal(new object[] { "LeaveGameSuccessMessage", true }, new object[] { Ui.Text(Ui.Top<AlertPopup>(), "MessageLabel"), TheGame.Server.Player["Deleted"] });
		Confirm();
		// After the success alert, the login type and ID are cleared and the login scene is
		// loaded.
		Assert.Equal(new object[] { GLEnum.LoginType.None, "", "LoginScene" }, new object[] { DM.Inst.ConfigData.LoginType, DM.Inst.ConfigData.LoginID, Application.loadedLevelName });
		// Moves on to LogoScene, so the login scene is not the scene later tests find.
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.LogoScene);
	}

	[Fact]
	public void TheAdButtonAsksForAnAdAndNoneShows()
	{
		Transform page = OpenProfile(GLEnum.LoginType.GuestID, "");
		// Clips played while the page opened are cleared, so only the tap's sound is checked.
		AudioSource.PlayedClips.Clear();
		// Opening the page must already have asked for an ad load.
		Assert.Contains("LoadAd YOUR_ADMOB_ANDROID_UNIT_ID", InterstitialAd.Calls);
		InterstitialAd.Calls.Clear();
		Ui.Tap(page.Find("AdMob/ShowBtn"));
		Assert.Equal(new[] { "EFM_ButtonNormal" }, AudioSource.PlayedClips);
		// The load at the start found no fill: the tap loads again and shows nothing.
		Assert.Equal(new[] { "Destroy", "LoadAd YOUR_ADMOB_ANDROID_UNIT_ID" }, InterstitialAd.Calls);
		// No ad shows and no popup opens.
		Assert.Empty(GL.Inst.PopupMgr.PopupList);
	}

	[Fact]
	public void EachLoginTypeShowsItsIDAndButtons()
	{
		// Each row holds the login type, the ID text expected, whether Create shows, and Logout's
		// x. A guest shows the Guest tag, None shows the stored ID, and the Facebook type hides
		// Create and moves Logout to 0. Edit stays hidden for all three.
		foreach (object[] row in new[] { new object[] { GLEnum.LoginType.GuestID, "Guest", true, 62.5f }, new object[] { GLEnum.LoginType.None, "fb-7", true, 62.5f },
			new object[] { GLEnum.LoginType.FacebookID, "fb-7", false, 0f } })
		{
			Transform page = OpenProfile((GLEnum.LoginType)row[0], "fb-7");
			Assert.Equal(new object[] { row[1], row[2], false, row[3] }, new object[] { Ui.Text(page, "GameID/Contents/LabelOffset/ContentsLabel"),
				Shows(page, "GameID/ButtonUI/Create"), Shows(page, "GameID/ButtonUI/Edit"), page.Find("GameID/ButtonUI/Logout").localPosition.x });
		}
	}

	[Fact]
	public void AGuestMakesAGameIDWhenTheInputsHold()
	{
		Transform page = OpenProfile(GLEnum.LoginType.GuestID, "");
		Ui.Tap(page.Find("GameID/ButtonUI/Create"));
		GameIDPopup gameID = Ui.Top<GameIDPopup>();
		Assert.Equal(new object[] { "GameIDCreationPopup", true }, new object[] { Ui.Text(gameID, "TitleLabel"), Ui.Part(gameID, "ID/Input").GetComponent<UIInput>().enabled });
		// Each row holds an ID, a password, its repeat, and the expected message: an empty ID, a
		// 3-character password under the minimum of 4, and a repeat that does not match.
		foreach (string[] inputs in new[] { new[] { "", "abcd", "abcd", "LoginEmptyID" }, new[] { "bard", "abc", "abc", "InputCharLengthMessage" }, new[] { "bard", "abcd", "abce", "LoginNOPW" } })
		{
			Ui.Input(gameID, "ID/Input", inputs[0]);
			Ui.Input(gameID, "PW/Input", inputs[1]);
			Ui.Input(gameID, "PWRE/Input", inputs[2]);
			Ui.Tap(gameID, "OkBtn");
			Assert.Equal(inputs[3], GL.Inst.EffectMgr.InstantMessage);
		}
		// Only the repeat changes here. The ID and password keep the last row's values, so the
		// popup now holds a matching 4-character password.
		Ui.Input(gameID, "PWRE/Input", "abcd");
		Ui.Tap(gameID, "OkBtn");
		Assert.True(TheGame.PumpUntil(() => Ui.Top<AlertPopup>() != null));
		Assert.Equal("CreateGameIDSuccessTitle", Ui.Text(Ui.Top<AlertPopup>(), "TitleLabel"));
		// On success the login switches to the game ID type, and the page shows the new ID with
		// Edit now visible.
		Assert.Equal(new object[] { GLEnum.LoginType.BrirevanID, "bard", "abcd", "bard", "bard", true }, new object[] { DM.Inst.ConfigData.LoginType, DM.Inst.ConfigData.LoginID,
			DM.Inst.ConfigData.LoginPW, TheGame.Server.Player["GameID"], Ui.Text(page, "GameID/Contents/LabelOffset/ContentsLabel"), Shows(page, "GameID/ButtonUI/Edit") });

	}

	[Fact]
	public void AGameIDChangesOnceInSevenDays()
	{
		Transform page = OpenProfile(GLEnum.LoginType.BrirevanID, "aria");
		// A change six days before now falls inside the seven-day window.
		TheGame.Server.Player["GameIDChangeTime"] = DateTime.UtcNow.AddHours(9).AddDays(-6);
		Ui.Tap(page.Find("GameID/ButtonUI/Edit"));
		Answer("secret1");
		GameIDPopup gameID = Ui.Top<GameIDPopup>();
		Ui.Input(gameID, "PW/Input", "newpass2");
		Ui.Input(gameID, "PWRE/Input", "newpass2");
		Ui.Tap(gameID, "OkBtn");
		Assert.True(TheGame.PumpUntil(() => Ui.Top<AlertPopup>() != null));
		// The server's refusal text is shown as it is, and the local password keeps its old value.
		Assert.Equal(new[] { "A game ID can change once in 7 days.", "secret1" }, new[] { Ui.Text(Ui.Top<AlertPopup>(), "MessageLabel"), DM.Inst.ConfigData.LoginPW });
	}

	[Fact]
	public void LeavingAsAGuestAsksTheWordAndOtherAnswersStay()
	{
		Transform page = OpenProfile(GLEnum.LoginType.GuestID, "");
		string scene = Application.loadedLevelName;
		Ui.Tap(page.Find("GameID/ButtonUI/Leave"));
		Ui.Tap(Ui.Top<AlertPopup>(), "CancelBtn");
		// Cancelling the first confirm leaves no popup open.
		Assert.Empty(GL.Inst.PopupMgr.PopupList);
		Ui.Tap(page.Find("GameID/ButtonUI/Leave"));
		Confirm();
		// A guest has no password, so a typed word is asked for instead.
		Assert.Equal("LeaveValidateMessage", Ui.Text(Ui.Top<InputPopup>(), "TitleLabel"));
		// Too long, then wrong, then cancelled: the player stays.
		Answer("LeaveValidateX");
		// Built-in strings make the word its tag, LeaveValidate (13 characters). LeaveValidateX is
		// one character longer and gets an invalid-input alert; LeaveValidatX has the right length
		// but is wrong.
		Assert.Equal("InvalidInputTitle", Ui.Text(Ui.Top<AlertPopup>(), "TitleLabel"));
		Confirm();
		Answer("LeaveValidatX");
		Assert.Equal("LeaveValidateFailMessage", GL.Inst.EffectMgr.InstantMessage);
		Ui.Tap(page.Find("GameID/ButtonUI/Leave"));
		Confirm();
		Ui.Tap(Ui.Top<InputPopup>(), "CancelBtn");
		Ui.Tap(page.Find("GameID/ButtonUI/Logout"));
		Ui.Tap(Ui.Top<AlertPopup>(), "CancelBtn");
		Assert.Empty(GL.Inst.PopupMgr.PopupList);
		// None of the cancels changed the login type or the scene.
		Assert.Equal(new object[] { GLEnum.LoginType.GuestID, scene }, new object[] { DM.Inst.ConfigData.LoginType, Application.loadedLevelName });
		Ui.Tap(page.Find("GameID/ButtonUI/Leave"));
		Confirm();
		// The exact word leads on to the last confirmation.
		Answer("LeaveValidate");
		Assert.Equal("LeaveGameLastConfirmMessage", Ui.Text(Ui.Top<AlertPopup>(), "MessageLabel"));
	}
}

public class GuildAndShareScreenTests : ScreenTest
{
	/// <summary>
	/// fill sets the request, the action type and both guild records before the popup loads. A null
	/// toGuild leaves no target guild, and each close answer is appended to answers.
	/// </summary>
	private static GuildActionPopup OpenGuildAction(GLEnum.GuildDiplomacyReqType request, GuildActionPopup.ActionType type, List<bool> answers, string toGuild = "Wolves")
	{
		Ui.Start();
		Ui.CloseAll();
		return Ui.Open<GuildActionPopup>(popup =>
		{
			popup.m_GuildDiplomacyRequest = request;
			popup.m_ActionType = type;
			popup.m_FromGuildData = new GuildData.MyGuildData { GuildName = "Ravens" };
			popup.m_ToGuildData = (toGuild == null) ? null : new GuildData.MyGuildData { GuildName = toGuild };
			popup.m_PopupCloseCallBack = answers.Add;
		});
	}

	[Fact]
	public void AGuildActionShowsBothGuildsAndItsAnswerReachesTheCallerOnce()
	{
		List<bool> answers = new List<bool>();
		GuildActionPopup popup = OpenGuildAction(GLEnum.GuildDiplomacyReqType.AskAlliance, GuildActionPopup.ActionType.Send, answers);
		Transform offset = Ui.Part(popup, "ContentsUI/Anchor_MM/Offset");
		Assert.Equal(new[] { "GuildDiplomacyRequest", "Ravens", "Wolves", "GuildAskAllianceInfo", "OK", "Cancel" }, new[] { Ui.Text(offset, "TitleLabel"), Ui.Text(offset, "FromGuildLabel"),
			Ui.Text(offset, "ToGuildLabel"), Ui.Text(offset, "InfoLabel"), Ui.Text(offset, "OkBtn/LabelOffset/BtnLabel"), Ui.Text(offset, "CancelBtn/LabelOffset/BtnLabel") });
		// A double tap closes it once.
		offset.Find("OkBtn").gameObject.SendMessage("OnClick");
		// The first OnClick is sent without pumping, then Ui.Tap sends a second and pumps; a
		// single true in answers shows the second tap was ignored.
		Ui.Tap(offset.Find("OkBtn"));
		Assert.Equal(new[] { true }, answers);
		Assert.Empty(GL.Inst.PopupMgr.PopupList);
	}

	[Fact]
	public void TheGuildActionInfoFollowsTheRequestAndCancelAnswersFalse()
	{
		List<bool> answers = new List<bool>();
		// Each row holds a request, a direction and the expected info tag; None with None gives
		// the choice message.
		foreach (object[] row in new[] { new object[] { GLEnum.GuildDiplomacyReqType.Dependency, GuildActionPopup.ActionType.Recv, "GuildDependencyRecvInfo" },
			new object[] { GLEnum.GuildDiplomacyReqType.Dependency, GuildActionPopup.ActionType.Send, "GuildDependencySendInfo" },
			new object[] { GLEnum.GuildDiplomacyReqType.None, GuildActionPopup.ActionType.None, "GuildDiplomacyChoiceMsg" } })
		{
			GuildActionPopup popup = OpenGuildAction((GLEnum.GuildDiplomacyReqType)row[0], (GuildActionPopup.ActionType)row[1], answers, null);
			// With no target guild, the ToGuild label is empty.
			Assert.Equal(new[] { row[2], "" }, new[] { Ui.Text(popup, "ContentsUI/Anchor_MM/Offset/InfoLabel"), Ui.Text(popup, "ContentsUI/Anchor_MM/Offset/ToGuildLabel") });
			Ui.Tap(popup, "ContentsUI/Anchor_MM/Offset/CancelBtn");
		}
		// One list collects all three closes, and Cancel answered false each time.
		Assert.Equal(new[] { false, false, false }, answers);
	}

	private static void LoadBoasts()
	{
		Ui.Start();
		Ui.CloseAll();
		// There are six boasts, one per condition type 0 to 5. Condition1 is 3 for boast 1, 10 for
		// boast 2, 2 for boast 4 and 0 for boast 5.
		Play.LoadCodeData("1109", "{'FaceBookBoastList':[{'FBBoastID':1,'ConditionType':0,'Condition1':3},{'FBBoastID':2,'ConditionType':1,'Condition1':10},"
			+ "{'FBBoastID':3,'ConditionType':2},{'FBBoastID':4,'ConditionType':3,'Condition1':2},{'FBBoastID':5,'ConditionType':4,'Condition1':0},{'FBBoastID':6,'ConditionType':5}]}");
	}

	[Fact]
	public void AShareOpensWithTheTitleOfItsType()
	{
		LoadBoasts();
		object[][] shares = { new object[] { GLEnum.FacebookShareType.HireHero, new HeroUnitData(new JStruct.HeroUnitCodeData.HeroUnitData { Grade = 3 }), 0L, "FBShareHireHero", 1 },
			new object[] { GLEnum.FacebookShareType.CollectHero, null, 10L, "FBShareCollectHero", 2 }, new object[] { GLEnum.FacebookShareType.CreateGuild, null, 0L, "FBShareCreateGuild", 3 },
			new object[] { GLEnum.FacebookShareType.LevelupVIP, new VIPInfoData(new JStruct.VIPInfoCodeData.VIPData { VIPLevel = 2 }), 0L, "FBShareVIPLevel", 4 },
			new object[] { GLEnum.FacebookShareType.MainQuest, null, 0L, "FBShareChapterClear", 5 }, new object[] { GLEnum.FacebookShareType.GetHeroine, null, 0L, "FBShareGetHeroine", 6 } };
		foreach (object[] share in shares)
		{
			// Each share passes the value its boast asks for (hero grade 3, count 10, VIP level 2)
			// and must select that boast's ID.
			Assert.True(DM.Inst.FacebookShare((GLEnum.FacebookShareType)share[0], share[1], (long)share[2]));
			FacebookSharePopup popup = Ui.Top<FacebookSharePopup>();
			Assert.Equal(new object[] { share[3], share[4] }, new object[] { Ui.Text(popup, "ContentsUI/Anchor_MM/Offset/TitleUI/LabelOffset/TitleLabel"), popup.m_FacebookBoastData.FBBoastID });
			int closed = 0;
			// The close callback is set after the popup opens and must run exactly once when
			// ClosePopup is called.
			popup.FacebookSharePopupCallBack = () => ++closed;
			Assert.Equal("FBShareButton", Ui.Text(popup, "ContentsUI/Anchor_MM/Offset/ShareBtn/Label"));
			popup.ClosePopup();
			Assert.Equal(1, closed);
		}
	}

	[Fact]
	public void ADoneShareGetsTheBoastsRewardOnceAndACancelledOneAsksNothing()
	{
		Ui.Start();
		Ui.CloseAll();
		// A reset server player gives a known diamond count and a boast reward not yet received.
		TheGame.ResetServerPlayer();
		Play.LoadCodeData();
		HeroUnitData hero = new HeroUnitData(new JStruct.HeroUnitCodeData.HeroUnitData { Grade = 3 });
		long dia = (long)TheGame.Server.Player["DiamondCount"];
		// The request and share counts are taken before the cancelled share, to show it adds
		// neither.
		int sent = TheGame.Server.Requests.Count, shared = FB.Shares.Count;
		FB.TestCancelNextShare();
		DM.Inst.FacebookShare(GLEnum.FacebookShareType.HireHero, hero, 0);
		Ui.Tap(Ui.Top<FacebookSharePopup>(), "ContentsUI/Anchor_MM/Offset/ShareBtn");
		// A cancelled share closes the popup without recording a share or sending a request.
		Assert.Equal(new[] { 0, sent, shared }, new[] { GL.Inst.PopupMgr.PopupList.Count, TheGame.Server.Requests.Count, FB.Shares.Count });

		// Done: the boast's link and image are shared, its 15 diamonds given, then the popup closes.
		DM.Inst.FacebookShare(GLEnum.FacebookShareType.HireHero, hero, 0);
		Ui.Tap(Ui.Top<FacebookSharePopup>(), "ContentsUI/Anchor_MM/Offset/ShareBtn");
		Assert.True(TheGame.PumpUntil(() => GL.Inst.PopupMgr.PopupList.Count == 0));
		// Shares[^1] is the last entry, holding the link and the image.
		Assert.Equal(new[] { "https://example.com/boast", "https://example.com/boast/hero.png" }, Array.ConvertAll(FB.Shares[^1], uri => uri.OriginalString));
		Assert.Equal(dia + 15, (long)TheGame.Server.Player["DiamondCount"]);
		// Asking again for boast 1's reward is refused as already received, and the diamond count
		// stays at dia + 15.
		FBBoastRewardReceiveCBData again = (FBBoastRewardReceiveCBData)Play.Request(c => GL.Inst.HttpNetMgr.FBBoastRewardReceive(1, 0, c));
		Assert.Equal(new[] { FBBoastRewardReceiveCBData.RECEIVE_FAIL_ALREADY, dia + 15 }, new[] { again.ReceiveResCode, (long)TheGame.Server.Player["DiamondCount"] });
		// Resets again so the diamond change does not reach later tests.
		TheGame.ResetServerPlayer();
	}

	[Fact]
	public void NoShareOpensWithoutItsBoast()
	{
		LoadBoasts();
		// Each call misses its boast: hero grade 4 against 3, a VIP share with no VIP data, a main
		// quest value of 1 against 0, and the None type with no boast at all.
		Assert.False(DM.Inst.FacebookShare(GLEnum.FacebookShareType.HireHero, new HeroUnitData(new JStruct.HeroUnitCodeData.HeroUnitData { Grade = 4 }), 0));
		Assert.False(DM.Inst.FacebookShare(GLEnum.FacebookShareType.LevelupVIP, null, 2));
		Assert.False(DM.Inst.FacebookShare(GLEnum.FacebookShareType.MainQuest, null, 1));
		Assert.False(DM.Inst.FacebookShare(GLEnum.FacebookShareType.None, null, 0));
		// A refused share opens no popup.
		Assert.Null(Ui.Top<FacebookSharePopup>());
	}
}
