using UnityEngine;

/// <summary>
/// The territory scene's root. Its own UI is not in this part of the game.
/// </summary>
public class TerritoryScene : SceneBase
{
	// The current territory's timers run once a frame while it is the scene.
	void Update()
	{
		if (DM.Inst.UserInfoData.CurrTerritoryData != null) DM.Inst.UserInfoData.CurrTerritoryData.Update();
	}

	public void ShowMarketInfoPopup()
	{
		GL.Inst.PopupMgr.ShowPopup<MarketInfoPopup>();
	}
}
