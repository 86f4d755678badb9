using UnityEngine;

/// <summary>
/// Customer service popup; m_PopupType tells which kind of player writes.
/// </summary>
public class CustomerMessagePopup : PopupBase
{
	public GLEnum.CustomerMessagePopupType m_PopupType = GLEnum.CustomerMessagePopupType.Default;

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.CustomerMessagePopup));
		InstallButton("CloseBtn", "ClosePopup");
	}
}
