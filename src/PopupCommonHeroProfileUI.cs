using UnityEngine;

/// <summary>
/// Hero profile part of a list row: portrait, name, level and the owner's nick name. A tap calls
/// m_ProfileClickCallBack. The fields are set before the object is activated.
/// </summary>
public class PopupCommonHeroProfileUI : MonoBehaviour
{
	public TerritoryData	m_TerritoryData;
	public HeroUnitData		m_HeroUnitData;
	public int				m_HeroLevel;
	public string			m_UserNickName;
	public System.Action<TerritoryData, HeroUnitData> m_ProfileClickCallBack;

	void Awake()
	{
		GL.Inst.InstallButtonEvent(gameObject, this, "OnProfileClick");
		UpdateUIData();
	}

	public void UpdateUI(HeroUnitData heroData)
	{
		m_HeroUnitData	= heroData;
		m_HeroLevel		= heroData.Level;
		UpdateUIData();
	}

	// The card does not depend on the territory.
	public void ShowProfilePopup(TerritoryData territoryData, HeroUnitData heroData)
	{
		GL.Inst.PopupMgr.ShowPopup<HeroCardProfilePopup>().SelectedHeroData = heroData;
	}

	private void UpdateUIData()
	{
		UISprite profileSprite = transform.Find("ProfileSprite").GetComponent<UISprite>();
		profileSprite.atlas			= GL.Inst.LoadResMgrHeroProfileAtlas(m_HeroUnitData.ProfileSpriteName);
		profileSprite.spriteName	= m_HeroUnitData.ProfileSpriteName;

		transform.Find("NameLabel").GetComponent<UILabel>().text		= m_HeroUnitData.Name;
		transform.Find("LevelLabel").GetComponent<UILabel>().text		= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.LevelMark, m_HeroLevel);
		transform.Find("NickNameLabel").GetComponent<UILabel>().text	= m_UserNickName;
	}

	void OnProfileClick()
	{
		if (m_ProfileClickCallBack != null)
			m_ProfileClickCallBack(m_TerritoryData, m_HeroUnitData);
	}
}
