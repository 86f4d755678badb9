using UnityEngine;

/// <summary>
/// The territory scene's root. Its own UI is not in this part of the game.
/// </summary>
public class TerritoryScene : SceneBase
{
	public void ShowMarketInfoPopup()
	{
		GL.Inst.PopupMgr.ShowPopup<MarketInfoPopup>();
	}
}
