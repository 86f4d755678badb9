using UnityEngine;

/// <summary>
/// The event list: the countdowns and one row per event, shown by EventMainPopupContentsUI.
/// </summary>
public class EventMainPopup : PopupBase
{
	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.EventMainPopup));
		InstallButton("CloseBtn", "ClosePopup");

		EventMainPopupContentsUI contentsUI = m_PopupPanelObj.transform.Find("ContentsUI").gameObject.AddComponent<EventMainPopupContentsUI>();
		contentsUI.m_EventMainPopup = this;
		contentsUI.m_EventMainPanel = m_PopupPanel;
	}
}
