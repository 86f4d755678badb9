using Xunit;

public class StartTests
{
	/// <summary>
	/// TheGame.Start has seen the game reach LogoScene; here, each manager of the Android start is there
	/// and set up.
	/// </summary>
	[Fact]
	public void TheGameStartsItsManagersAndLaunchesLogoScene()
	{
		TheGame.Start();
		Assert.Equal(TheGame.Server.Url, ((HttpNetworkManager)GL.Inst.HttpNetMgr).ServerUrl);
		Assert.Equal(new[] { typeof(AndroidNotificationManager), typeof(CommonVungleADManager), typeof(AndroidGoogleInAppManager) },
			new[] { GL.Inst.NotifyMgr.GetType(), GL.Inst.VungleADMgr.GetType(), GL.Inst.GoogleInAppMgr.GetType() });
		Assert.All(new object[] { GL.Inst.ServerCfg, GL.Inst.ResourceMgr, GL.Inst.LocalStringMgr, GL.Inst.GoogleADMgr, GL.Inst.TimeMgr, GL.Inst.SceneMgr,
			GL.Inst.SoundMgr, GL.Inst.PopupMgr, GL.Inst.EffectMgr, GL.Inst.ChattingMgr, GL.Inst.AccountMgr, GL.Inst.ScreenEffectMgr, DM.Inst.ConfigData }, Assert.NotNull);
	}
}
