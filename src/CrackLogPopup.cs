using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Crack log popup: a row for each territory of the kingdom's last crack, with its name and crack
/// time. Showing it records the crack as seen, so the same log is not shown again.
/// </summary>
public class CrackLogPopup : PopupBase
{
	private const float ITEM_HEIGHT = 60f;

	public List<TerritoryCrackListCBData.TerritoryCrackData> m_TerritoryCrackDataList;

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.CrackLogPopup));
		InstallButton("CloseBtn", "ClosePopup");

		GameObject itemSrcObj = m_PopupPanelObj.transform.Find("CrackList/CrackItemSrc").gameObject;
		for (int i = 0; i < m_TerritoryCrackDataList.Count; ++i)
		{
			GameObject itemObj = Instantiate(itemSrcObj) as GameObject;
			itemObj.transform.parent = itemSrcObj.transform.parent;
			Vector3 pos = itemSrcObj.transform.localPosition;
			pos.y -= ITEM_HEIGHT * i;
			itemObj.transform.localPosition = pos;
			itemObj.transform.Find("NameLabel").GetComponent<UILabel>().text = m_TerritoryCrackDataList[i].TerritoryNameValue;
			itemObj.transform.Find("TimeLabel").GetComponent<UILabel>().text = GL.Inst.TimeMgr.DateTimeBaseString(m_TerritoryCrackDataList[i].CrackTime);
		}
		itemSrcObj.SetActive(false);
		DM.Inst.ConfigData.SetLastCrackDate(DM.Inst.UserInfoData.KingdomCrackStartTime);
	}
}
