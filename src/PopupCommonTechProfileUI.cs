using UnityEngine;

/// <summary>
/// Technology profile part of a list row: picture, name and the territory's level of it. A tap calls
/// m_ProfileClickCallBack. The fields are set before the object is activated.
/// </summary>
public class PopupCommonTechProfileUI : MonoBehaviour
{
	public TerritoryData	m_TerritoryData;
	public TechnologyData	m_TechData;
	public System.Action<TerritoryData, TechnologyData> m_ProfileClickCallBack;

	void Awake()
	{
		GL.Inst.InstallButtonEvent(gameObject, this, "OnProfileClick");
		UpdateUIData();
	}

	public void UpdateUIData()
	{
		UISprite profileSprite = transform.Find("ProfileSprite").GetComponent<UISprite>();
		profileSprite.atlas			= GL.Inst.LoadResMgrTechProfileAtlas();
		profileSprite.spriteName	= m_TechData.ProfileSpriteName;
		transform.Find("NameLabel").GetComponent<UILabel>().text	= m_TechData.Name;
		transform.Find("LevelLabel").GetComponent<UILabel>().text	= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.LevelMark, m_TerritoryData.GetTechnologyLevel(m_TechData.TechType));
	}

	public void ShowProfilePopup(TerritoryData territoryData, TechnologyData techData)
	{
		TechProfilePopup popup = GL.Inst.PopupMgr.ShowPopup<TechProfilePopup>();
		popup.CurrentTerritoryData		= territoryData;
		popup.SelectedTechnologyData	= techData;
	}

	void OnProfileClick()
	{
		if (m_ProfileClickCallBack != null)
			m_ProfileClickCallBack(m_TerritoryData, m_TechData);
	}
}
