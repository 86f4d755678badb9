using UnityEngine;

/// <summary>
/// The market's information, opened from the lack-resource confirm's OK.
/// </summary>
public class MarketInfoPopup : PopupBase
{
	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.MarketInfoPopup));
		SetLabel("TipLabel", GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.MarketInfoPopup, 0));
		InstallButton("CloseBtn", "ClosePopup");
	}
}
