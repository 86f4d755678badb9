using UnityEngine;

/// <summary>
/// Detail of the weekly events, opened from their row in EventMainPopup.
/// </summary>
public class WeekEventPopup : PopupBase
{
	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.WeekEventPopup));
		SetLabel("TipLabel", GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.WeekEventPopup, 0));
		InstallButton("CloseBtn", "ClosePopup");
	}
}
