using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Contents of CastleInfoPopup: one section per CastleInfoType (only the active one shows) and,
/// in the lord-management section, one CastleHeroItemUI row per hero of the territory.
/// </summary>
public class CastleInfoPopupContentsUI : MonoBehaviour
{
	private const float ITEM_HEIGHT = 130f;

	public CastleInfoPopup m_InfoPopup;
	public UIPanel         m_InfoPopupPanel;
	public TerritoryData   m_TerritoryData;
	public ManageInfoData  m_ManageInfoData;

	private GameObject m_HeroItemSrcObj;

	private GLEnum.CastleInfoType  m_ActiveTab = GLEnum.CastleInfoType.State;
	// Resource (0) or military (1) page shared by every hero row.
	private int                    m_HeroTabIndex = 0;
	private List<CastleHeroItemUI> m_ItemUIList = new List<CastleHeroItemUI>();
	private bool                   m_Started = false;

	public GLEnum.CastleInfoType ActiveTab
	{
		get { return m_ActiveTab; }
		set
		{
			m_ActiveTab = value;
			for (GLEnum.CastleInfoType type = GLEnum.CastleInfoType.State; type < GLEnum.CastleInfoType.Count; ++type)
			{
				transform.Find("Anchor_MM/Offset/" + type).gameObject.SetActive(type == m_ActiveTab);
			}
		}
	}

	void Start()
	{
		GameObject heroPanelObj = transform.Find("Anchor_MM/Offset/LordManage/HeroPanel").gameObject;
		m_HeroItemSrcObj = heroPanelObj.transform.Find("CastleHeroItemUI").gameObject;
		heroPanelObj.GetComponent<UIPanel>().depth = m_InfoPopupPanel.depth + 1;
		m_HeroItemSrcObj.SetActive(false);

		m_Started = true;
		ActiveTab = m_ActiveTab;
		ResetHeroListItem();
	}

	/// <summary>
	/// Removes every hero row and makes one per hero of the territory. Before Start (the popup
	/// hooks the territory while loading) nothing is built yet.
	/// </summary>
	public void ResetHeroListItem()
	{
		if (!m_Started) return;

		foreach (CastleHeroItemUI itemUI in m_ItemUIList)
		{
			Destroy(itemUI.gameObject);
		}
		m_ItemUIList.Clear();

		foreach (TerritoryHeroData heroData in m_TerritoryData.GetHeroDataList())
		{
			m_ItemUIList.Add(AddHeroListItem(heroData, m_ItemUIList.Count));
		}
	}

	public void UpdateItemUIStates()
	{
		foreach (CastleHeroItemUI itemUI in m_ItemUIList)
		{
			itemUI.UpdateItemUIState();
		}
	}

	public void UpdateItemUIState(long hiredID)
	{
		foreach (CastleHeroItemUI itemUI in m_ItemUIList)
		{
			if (itemUI.m_HeroUnitData.HiredID == hiredID)
			{
				itemUI.UpdateItemUIState();
			}
		}
	}

	/// <summary>
	/// Items in use change the lord bonuses the hero rows show, so the rows are redrawn.
	/// </summary>
	public void UpdateShopItemListItem()
	{
		UpdateItemUIStates();
	}

	/// <summary>
	/// A row switched its page: every row shows the same page.
	/// </summary>
	private void OnHeroTabChange(int tabIndex)
	{
		m_HeroTabIndex = tabIndex;
		foreach (CastleHeroItemUI itemUI in m_ItemUIList)
		{
			itemUI.UpdateItemTabSection(m_HeroTabIndex);
		}
	}

	/// <summary>
	/// The row is filled while inactive, since its Awake reads the territory and the hero.
	/// </summary>
	private CastleHeroItemUI AddHeroListItem(TerritoryHeroData heroData, int index)
	{
		GameObject itemObj = Instantiate(m_HeroItemSrcObj) as GameObject;
		itemObj.transform.parent = m_HeroItemSrcObj.transform.parent;
		itemObj.SetActive(false);

		Vector3 pos = m_HeroItemSrcObj.transform.localPosition;
		pos.y -= ITEM_HEIGHT * index;
		itemObj.transform.localPosition = pos;
		itemObj.transform.localScale = Vector3.one;

		CastleHeroItemUI itemUI = itemObj.AddComponent<CastleHeroItemUI>();
		itemUI.m_TerritoryData = m_TerritoryData;
		itemUI.m_HeroUnitData = heroData;
		itemUI.m_TabIndex = m_HeroTabIndex;
		itemUI.m_TabChangeCallBack = OnHeroTabChange;
		itemObj.SetActive(true);
		return itemUI;
	}
}
