using System.Collections.Generic;
using UnityEngine;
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
		Played.Clear();
		try { action(GL.Inst.SoundMgr, DM.Inst.ConfigData); }
		finally
		{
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
			sound.PlaySceneSound(GLEnum.SoundPlayType.Loop, GLEnum.TerritorySceneSound.BGM_TerritoryScene);
			sound.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
			sound.PlaySceneSound(GLEnum.SoundPlayType.OneShot, GLEnum.TerritorySceneSound.EFM_BuildingComplete);
			Assert.Equal(new[] { "EFM_ButtonNormal", "EFM_BuildingComplete" }, Played);

			// Music turned on starts the waiting music; effects turned off are silent.
			config.BGMOn = true;
			config.EFMOn = false;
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
			sound.PlayGlobalSound(GLEnum.SoundPlayType.Loop, GLEnum.GlobalSound.BGM_KingdomWorldScene);
			config.BGMOn = false;
			sound.UpdateSoundState();
			config.BGMOn = true;
			sound.UpdateSoundState();
			sound.StopGlobalSound(GLEnum.GlobalSound.BGM_KingdomWorldScene);
			sound.UpdateSoundState();
			Assert.Equal(new[] { "BGM_KingdomWorldScene", "BGM_KingdomWorldScene" }, Played);
		});
	}

	[Fact]
	public void ARangePlaysOneOfItAndOtherScenesOrNoSoundPlayNothing()
	{
		InTerritory((sound, config) =>
		{
			sound.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Action_Female_Exploration_01, GLEnum.GlobalSound.EFM_Action_Female_Exploration_03);
			sound.PlaySceneSound(GLEnum.SoundPlayType.OneShot, GLEnum.TerritorySceneSound.EFM_BuildingNoise, GLEnum.TerritorySceneSound.EFM_BuildingComplete);
			Assert.Matches("^EFM_Action_Female_Exploration_0[123]$", Played[0]);
			Assert.Matches("^EFM_Building(Noise|Hammer|Complete)$", Played[1]);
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
		Assert.Equal(2, Vungle.Calls.Count);
	}
}
