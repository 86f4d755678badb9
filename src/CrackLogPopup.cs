using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Crack log popup, holding the territory's crack log list.
/// </summary>
public class CrackLogPopup : PopupBase
{
	public List<TerritoryCrackListCBData.TerritoryCrackData> m_TerritoryCrackDataList;

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.CrackLogPopup));
		InstallButton("CloseBtn", "ClosePopup");
	}
}
