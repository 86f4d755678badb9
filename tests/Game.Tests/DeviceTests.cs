/*
 * Tests for the device-facing managers of GL.Inst, each checked against what a test double
 * records. SoundTests plays global and scene sounds through SoundMgr and reads
 * AudioSource.PlayedClips. AdTests checks which Vungle manager GL picks and the calls it makes
 * into Vungle.Calls. NotificationTests starts research on the test server and follows what
 * NotifyMgr sends or cancels: AndroidLocalNotification by default, and NotificationServices in a
 * game restarted on IPhonePlayer. The helpers clear these shared recording lists first, so each
 * assert counts only the calls made by its own test.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.iOS;
using Xunit;

public class SoundTests
{
	private static List<string> Played { get { return AudioSource.PlayedClips; } }

	/// <summary>
	/// The sounds as the territory scene loads them, then the action run with the settings put back.
	/// </summary>
	private static void InTerritory(System.Action<SoundManager, ConfigData> action)
	{
		TheGame.Start();
		GL.Inst.SoundMgr.MakeGlobalSoundList();
		GL.Inst.SoundMgr.MakeSceneSoundList(GLEnum.SceneType.TerritoryScene);
		// Clearing here drops anything the scene set-up played, so the asserts count only what the
		// action plays.
		Played.Clear();
		try { action(GL.Inst.SoundMgr, DM.Inst.ConfigData); }
		finally
		{
			// Putting the settings back and switching to the LogoScene list keeps later tests from
			// inheriting muted sound or territory clips.
			DM.Inst.ConfigData.BGMOn = DM.Inst.ConfigData.EFMOn = true;
			GL.Inst.SoundMgr.MakeSceneSoundList(GLEnum.SceneType.LogoScene);
		}
	}

	[Fact]
	public void SoundsPlayAsTheSettingsAllowAndFollowASettingsChange()
	{
		InTerritory((sound, config) =>
		{
			config.BGMOn = false;
			// With music off, the looping scene music is not recorded, but the two effects after
			// it are.
			sound.PlaySceneSound(GLEnum.SoundPlayType.Loop, GLEnum.TerritorySceneSound.BGM_TerritoryScene);
			sound.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
			sound.PlaySceneSound(GLEnum.SoundPlayType.OneShot, GLEnum.TerritorySceneSound.EFM_BuildingComplete);
			Assert.Equal(new[] { "EFM_ButtonNormal", "EFM_BuildingComplete" }, Played);

			// Music turned on starts the waiting music; effects turned off are silent.
			config.BGMOn = true;
			config.EFMOn = false;
			// With music back on, the music requested while it was off starts now; with effects
			// off, the button sound that follows is not recorded.
			sound.UpdateSoundState();
			sound.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
			Assert.Equal(new[] { "EFM_ButtonNormal", "EFM_BuildingComplete", "BGM_TerritoryScene" }, Played);
		});
	}

	[Fact]
	public void MusicPlaysOnceResumesAfterOffAndOnAndStaysStopped()
	{
		InTerritory((sound, config) =>
		{
			sound.PlayGlobalSound(GLEnum.SoundPlayType.Loop, GLEnum.GlobalSound.BGM_KingdomWorldScene);
			// A second Loop request for music that is already playing adds no entry.
			sound.PlayGlobalSound(GLEnum.SoundPlayType.Loop, GLEnum.GlobalSound.BGM_KingdomWorldScene);
			config.BGMOn = false;
			sound.UpdateSoundState();
			config.BGMOn = true;
			// Turning music off and on again resumes it, which is the second recorded entry.
			sound.UpdateSoundState();
			sound.StopGlobalSound(GLEnum.GlobalSound.BGM_KingdomWorldScene);
			// Once the music is stopped, a settings update does not restart it.
			sound.UpdateSoundState();
			Assert.Equal(new[] { "BGM_KingdomWorldScene", "BGM_KingdomWorldScene" }, Played);
		});
	}

	[Fact]
	public void ARangePlaysOneOfItAndOtherScenesOrNoSoundPlayNothing()
	{
		InTerritory((sound, config) =>
		{
			// A first-to-last range plays one clip between them, inclusive; the building range
			// includes Hammer, which lies between Noise and Complete.
			sound.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Action_Female_Exploration_01, GLEnum.GlobalSound.EFM_Action_Female_Exploration_03);
			sound.PlaySceneSound(GLEnum.SoundPlayType.OneShot, GLEnum.TerritorySceneSound.EFM_BuildingNoise, GLEnum.TerritorySceneSound.EFM_BuildingComplete);
			Assert.Matches("^EFM_Action_Female_Exploration_0[123]$", Played[0]);
			Assert.Matches("^EFM_Building(Noise|Hammer|Complete)$", Played[1]);
			// -1 and None play nothing, and EFM_BuildingComplete is not found by name in the
			// VisualNovelScene or LoginScene lists, so the count stays at 2.
			sound.PlaySceneSound(GLEnum.SoundPlayType.OneShot, (object)(-1));
			sound.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.None);
			sound.MakeSceneSoundList(GLEnum.SceneType.VisualNovelScene);
			sound.PlaySceneSound(GLEnum.SoundPlayType.OneShot, "EFM_BuildingComplete");
			sound.MakeSceneSoundList(GLEnum.SceneType.LoginScene);
			sound.PlaySceneSound(GLEnum.SoundPlayType.OneShot, "EFM_BuildingComplete");
			Assert.Equal(2, Played.Count);
		});
	}
}

public class AdTests
{
	[Fact]
	public void GLPicksTheVungleManagerOfThePlatformAndItAsksThePlugin()
	{
		TheGame.Start();
		Assert.IsType<CommonVungleADManager>(GL.Inst.VungleADMgr);
		// The plugin init is recorded during game start-up, before this clear.
		Assert.Contains("init YOUR_VUNGLE_ANDROID_APP_ID YOUR_VUNGLE_IOS_APP_ID", Vungle.Calls);
		Vungle.Calls.Clear();
		GL.Inst.VungleADMgr.SetSound(false);
		GL.Inst.VungleADMgr.PlayVideo();
		Assert.Equal(new[] { "setSoundEnabled False", "playAd False 6" }, Vungle.Calls);

		// Off Android and iPhone GL adds the dummy, which asks nothing.
		IVungleADManager dummy = new GameObject("OtherPlatform").AddComponent<DummyVungleADManager>();
		dummy.Init();
		dummy.SetSound(true);
		dummy.PlayVideo();
		// None of the dummy's three calls reaches the plugin, so only the two earlier calls
		// remain.
		Assert.Equal(2, Vungle.Calls.Count);
	}
}

public class NotificationTests : ScreenTest
{
	private static List<AndroidLocalNotification.Notification> Sent { get { return AndroidLocalNotification.Sent; } }

	/// <summary>
	/// The Android manager GL adds, with alerts on and none pending.
	/// </summary>
	private static INotificationManager Notify()
	{
		// Alerts are switched on and the notify data reset before both recording lists are
		// cleared, so the asserts see only the test's own alerts and cancels.
		Ui.Start();
		DM.Inst.ConfigData.NotifyAlarmOn = true;
		GL.Inst.NotifyMgr.InitNotifyData();
		GL.Inst.NotifyMgr.ClearNotifyData();
		Sent.Clear();
		AndroidLocalNotification.Cancelled.Clear();
		return GL.Inst.NotifyMgr;
	}

	private static TerritoryData.TechResearchData StartResearch()
	{
		Play.LoadCodeData();
		Ui.SyncClock(System.TimeSpan.Zero);
		// ResCode 0 means the server accepted the research for tech 2001; its reply is what
		// schedules the alert.
		Assert.Equal(0, Play.Request(callBack => GL.Inst.HttpNetMgr.StartTechResearch(2001, callBack)).ResCode);
		return DM.Inst.UserInfoData.CurrTerritoryData.GetResearchData(2001);
	}

	/// <summary>
	/// The NotifyInfo requests (protocol and task type) since the first asked.
	/// </summary>
	private static List<string> NotifyInfos(int asked)
	{
		// Reply-shaped numbers are longs, so the protocol is compared with 1206L; a boxed int
		// would never be equal.
		return TheGame.Server.Requests.GetRange(asked, TheGame.Server.Requests.Count - asked).FindAll(r => r["ProtocolID"].Equals(1206L)).ConvertAll(r => r["ProtocolID"] + " " + r["NotifyType"]);
	}

	[Fact]
	public void ResearchIsNotifiedAndTurningAlertsOnAsksTheServerForEachTaskTypeInTurn()
	{
		INotificationManager notify = Notify();
		TerritoryData.TechResearchData research = StartResearch();
		try
		{
			Assert.Equal(new[] { "2 NotifyResearchTitle NotifyResearchNotifyMessage" }, Sent.ConvertAll(n => n.Id + " " + n.Title + " " + n.Message));
			// The delay may fall up to 2 s short of ResearchReqTime, to allow for time passing
			// between the request and the check.
			Assert.InRange(Sent[0].Delay, research.ResearchReqTime - 2, research.ResearchReqTime);

			Sent.Clear();
			int asked = TheGame.Server.Requests.Count;
			DM.Inst.ConfigData.NotifySoundOn = false;
			// Updating the setting cancels alert IDs 1 to 4, then asks the server about NotifyType
			// 0, 1 and 2 in turn; the research reply then sends alert 2 again, with sound off and
			// vibration on.
			notify.UpdateNotifySetting();
			Assert.True(TheGame.PumpUntil(() => NotifyInfos(asked).Count >= 3 && Sent.Exists(n => n.Id == 2)));
			TheGame.Pump(10);
			Assert.Equal(new[] { 1, 2, 3, 4 }, AndroidLocalNotification.Cancelled);
			Assert.Equal(new[] { false, true }, new[] { AndroidLocalNotification.SoundOn, AndroidLocalNotification.VibrateOn });
			Assert.Equal(new[] { "1206 0", "1206 1", "1206 2" }, NotifyInfos(asked));
			Assert.Contains(2, Sent.ConvertAll(n => n.Id));
		}
		finally
		{
			DM.Inst.ConfigData.NotifySoundOn = true;
			Play.Request(callBack => GL.Inst.HttpNetMgr.CancelTechResearch(2001, research.ResearchStartTime, research.ResearchReqTime, callBack));
		}
		// The cancelled research takes its alert away.
		Assert.Equal(new[] { 1, 2, 3, 4, 2 }, AndroidLocalNotification.Cancelled);
	}

	[Fact]
	public void OnIPhoneAResearchSchedulesItsAlertAlertsOnAskForEachTypeAndTheCancelRemovesIt()
	{
		// Runs ResearchOnIPhone inside a game restarted on IPhonePlayer, so GL picks the iPhone
		// manager there.
		SettingsTests.Restart.OnPlatform("IPhonePlayer", typeof(NotificationTests), nameof(ResearchOnIPhone));
	}

	/// <summary>
	/// In the game restarted on IPhonePlayer, which registered for alerts as it started.
	/// </summary>
	public static void ResearchOnIPhone()
	{
		INotificationManager notify = Notify();
		Assert.IsType<IOSNotificationManager>(notify);
		TerritoryData.TechResearchData research = StartResearch();
		Assert.Equal(NotificationType.Alert | NotificationType.Sound, NotificationServices.enabledNotificationTypes);
		LocalNotification alert = Assert.Single(NotificationServices.scheduledLocalNotifications);
		// NotifyID is stored as the string "2", the same ID the Android alert uses.
		Assert.Equal(new object[] { "NotifyResearchNotifyMessage", "default", "2" }, new object[] { alert.alertBody, alert.soundName, alert.userInfo["NotifyID"] });
		Assert.InRange(alert.fireDate, System.DateTime.Now.AddSeconds(research.ResearchReqTime - 2), System.DateTime.Now.AddSeconds(research.ResearchReqTime));

		// Alerts turned on cancel it and ask for each type; the research's reply schedules it again.
		int asked = TheGame.Server.Requests.Count;
		notify.UpdateNotifySetting();
		Assert.True(TheGame.PumpUntil(() => NotifyInfos(asked).Count >= 3 && NotificationServices.scheduledLocalNotifications.Length > 0));
		TheGame.Pump(10);
		Assert.Equal(new[] { "1206 0", "1206 1", "1206 2" }, NotifyInfos(asked));
		// The alert is scheduled again as a new object, not the one that was cancelled.
		Assert.NotSame(alert, Assert.Single(NotificationServices.scheduledLocalNotifications));

		Play.Request(callBack => GL.Inst.HttpNetMgr.CancelTechResearch(2001, research.ResearchStartTime, research.ResearchReqTime, callBack));
		Assert.Empty(NotificationServices.scheduledLocalNotifications);
	}

	[Fact]
	public void TheEarliestTaskOfEachTypeIsNotifiedAndAMatchingEndRemovesIt()
	{
		INotificationManager notify = Notify();
		System.DateTime start = GL.Inst.TimeMgr.ParseExact(Ui.At(0));
		notify.SetActionTime(GLEnum.CompleteType.Building, 2, "Aria's Keep", start, 600);
		// Building 3 ends later than building 2 and research at -5 has already ended, so one
		// building alert and one research alert (at +300) are sent.
		notify.SetActionTime(GLEnum.CompleteType.Building, 3, "Aria's Keep", Ui.At(900));
		notify.SetActionTime(GLEnum.CompleteType.Research, 2001, "Aria's Keep", Ui.At(-5));
		notify.SetActionTime(GLEnum.CompleteType.Research, 2001, "Aria's Keep", Ui.At(300));
		Assert.Equal(new[] { "1 NotifyBuildingTitle NotifyBuildingMessage", "2 NotifyResearchTitle NotifyResearchNotifyMessage" }, Sent.ConvertAll(n => n.Id + " " + n.Title + " " + n.Message));
		Assert.InRange(Sent[0].Delay, 598, 600);
		// ConfigData keeps the end time of the alert it sent, as a time string, for matching later
		// removes.
		Assert.Equal(GL.Inst.TimeMgr.DateTimeString(start.AddSeconds(600)), DM.Inst.ConfigData.GetNotifyTime(GLEnum.CompleteType.Building));

		// An earlier end replaces the alert; only the task that set it removes it.
		notify.ResetActionTime(start, 600, GLEnum.CompleteType.Building, 2, "Aria's Keep", Ui.At(120));
		notify.RemoveActionTime(GLEnum.CompleteType.Building, start, 600);
		Assert.Equal(new[] { 1 }, AndroidLocalNotification.Cancelled);
		Assert.Equal(new[] { 1, 2, 1 }, Sent.ConvertAll(n => n.Id));
		Assert.InRange(Sent[2].Delay, 118, 120);
		// A remove whose end matches the stored time cancels the alert and clears that stored
		// time.
		notify.RemoveActionTime(GLEnum.CompleteType.Building, GL.Inst.TimeMgr.ParseExact(DM.Inst.ConfigData.GetNotifyTime(GLEnum.CompleteType.Building)), 0);
		Assert.Equal(new[] { 1, 1 }, AndroidLocalNotification.Cancelled);
		Assert.Equal("", DM.Inst.ConfigData.GetNotifyTime(GLEnum.CompleteType.Building));
	}

	[Fact]
	public void WithAlertsOffAllAreCancelledAndNoneIsSent()
	{
		INotificationManager notify = Notify();
		int requests = TheGame.Server.Requests.Count;
		DM.Inst.ConfigData.NotifyAlarmOn = false;
		try
		{
			// With alerts off, the update cancels IDs 1 to 4 and sends no request, and
			// SetActionTime sends nothing.
			notify.UpdateNotifySetting();
			notify.SetActionTime(GLEnum.CompleteType.Building, 2, "Aria's Keep", Ui.At(600));
			TheGame.Pump(5);
			Assert.Equal(new[] { 1, 2, 3, 4 }, AndroidLocalNotification.Cancelled);
			Assert.Empty(Sent);
			Assert.Equal(requests, TheGame.Server.Requests.Count);
		}
		finally { DM.Inst.ConfigData.NotifyAlarmOn = true; notify.InitNotifyData(); }
		Assert.True(notify.IsNotifySupport);
		// Pausing marks the app inactive for the notification plugin, and resuming marks it active
		// again.
		PlayerLoop.SendApplicationPause(true);
		Assert.False(AndroidLocalNotification.AppActive);
		PlayerLoop.SendApplicationPause(false);
		Assert.True(AndroidLocalNotification.AppActive);
	}
}
