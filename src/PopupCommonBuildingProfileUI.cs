using UnityEngine;

/// <summary>
/// Building profile part of a popup: name and the territory's level of it. A tap calls
/// m_ProfileClickCallBack when one is set. The fields are set before the object is activated.
/// </summary>
public class PopupCommonBuildingProfileUI : MonoBehaviour
{
	public TerritoryData	m_TerritoryData;
	public BuildingData		m_BuildingData;
	public System.Action<TerritoryData, BuildingData> m_ProfileClickCallBack;

	void Awake()
	{
		GL.Inst.InstallButtonEvent(gameObject, this, "OnProfileClick");
		UpdateUIData();
	}

	public void UpdateUIData()
	{
		TerritoryData.LandData landData = m_TerritoryData.GetLandData(m_BuildingData.BuildingType);
		transform.Find("NameLabel").GetComponent<UILabel>().text	= m_BuildingData.Name;
		transform.Find("LevelLabel").GetComponent<UILabel>().text	= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.LevelMark, (landData == null) ? 0 : landData.BuildingLevel);
	}

	void OnProfileClick()
	{
		if (m_ProfileClickCallBack != null)
			m_ProfileClickCallBack(m_TerritoryData, m_BuildingData);
	}
}
