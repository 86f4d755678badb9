using UnityEngine;

/// <summary>
/// Shows the server's crack (earthquake) notice carried by a reply.
/// </summary>
public class CrackInfoPopup : PopupBase
{
	public CommonCBData m_CommonCBData;

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.CrackInfoPopup));
		SetLabel("MessageLabel", (m_CommonCBData == null) ? string.Empty : m_CommonCBData.ResMessage);
		InstallButton("CloseBtn", "ClosePopup");
	}
}
