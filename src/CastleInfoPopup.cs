/*
 * Shows a tabbed popup for one selected land's building, forwards its button presses to callbacks
 * the caller supplies, and keeps a contents component in step with the land's territory data.
 * SelectedLandData must be set before loading, because InitScripts, LateLoadPopup and
 * SetCommonFrameUIData all read it. LateLoadPopup subscribes the contents component to the
 * territory's change events, and DestroyPopup removes those same handlers. Tab clicks and external
 * assignments both go through the ActiveTab setter, which syncs the frame's tab, the contents tab
 * and the tip text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using static GLEnum;

/// <summary>
/// CastleInfo 팝업.
/// 장소 별 정보보기를 보여주는 팝업
/// </summary>
public class CastleInfoPopup : TabbedFramePopupBase
{
	// Game Objects
	private GameObject		m_ContentsUIObj;

	// Scripts
	private CastleInfoPopupContentsUI m_ContentsUI;

	// Delegators
	private Action<TerritoryData.LandData, PopupBase> 	m_BuildBtnClickCallBack;
	/// <summary>
	/// Unlike the build and cancel callbacks, this one and the reduce callback receive only the
	/// land and not the popup.
	/// </summary>
	private Action<TerritoryData.LandData> 				m_ImmediateBtnClickCallBack;
	private Action<TerritoryData.LandData, PopupBase> 	m_CancelBtnClickCallBack;
	private Action<TerritoryData.LandData> 				m_ReduceBtnClickCallBack;	

	// etc
	private TerritoryData.LandData			m_SelectedLandData;
	/// <summary>
	/// None means no tab was requested; SetCommonFrameUIData only applies a tab when this differs
	/// from None.
	/// </summary>
	private CastleInfoType					m_ActivatedTab = CastleInfoType.None;
	/// <summary>
	/// Maps each tab type to its frame tab index. SetCommonFrameUIData fills it with the pairs 0→0
	/// through 3→3.
	/// </summary>
	private Dictionary<CastleInfoType, int>	m_TabIndexDict = new Dictionary<CastleInfoType, int>();

	private ManageInfoData m_ManageInfoData;

	public CastleInfoPopup()
	{
		// Fetched at construction and handed to the contents component in InitScripts.
		m_ManageInfoData = DM.Inst.ManageData;
	}
	
	public override void LoadPopup()
	{
		base.LoadPopup();
	}

	public override void LateLoadPopup()
	{
		// Every subscription here has a matching removal in DestroyPopup. If one is added here but
		// not removed there, the territory keeps calling the destroyed contents component.
		m_SelectedLandData.Territory.HeroDataUpdatedCallBack += m_ContentsUI.ResetHeroListItem;
		m_SelectedLandData.Territory.LordHeroUpdatedCallBack += m_ContentsUI.UpdateItemUIStates;
		m_SelectedLandData.Territory.ArmUnitCountUpdatedCallBack += m_ContentsUI.UpdateItemUIStates;
		m_SelectedLandData.Territory.HeroItemDataUpdatedCallBack += m_ContentsUI.UpdateItemUIStates;
		m_SelectedLandData.Territory.HeroStatResetCallBack += m_ContentsUI.UpdateItemUIState;

		m_SelectedLandData.Territory.ItemUsingDataUpdatedCallBack += m_ContentsUI.UpdateShopItemListItem;

		base.LateLoadPopup();
	}

	public override void DestroyPopup()
	{
		// These removals only detach the handlers if m_SelectedLandData still refers to the land
		// that was used in LateLoadPopup.
		m_SelectedLandData.Territory.HeroDataUpdatedCallBack -= m_ContentsUI.ResetHeroListItem;
		m_SelectedLandData.Territory.LordHeroUpdatedCallBack -= m_ContentsUI.UpdateItemUIStates;
		m_SelectedLandData.Territory.ArmUnitCountUpdatedCallBack -= m_ContentsUI.UpdateItemUIStates;
		m_SelectedLandData.Territory.HeroItemDataUpdatedCallBack -= m_ContentsUI.UpdateItemUIStates;
		m_SelectedLandData.Territory.HeroStatResetCallBack -= m_ContentsUI.UpdateItemUIState;
		m_SelectedLandData.Territory.ItemUsingDataUpdatedCallBack -= m_ContentsUI.UpdateShopItemListItem;

		base.DestroyPopup();
	}

	//////////////////////////////////////////////////////////////////////////////
	// Delegators
	//////////////////////////////////////////////////////////////////////////////
	public Action<TerritoryData.LandData, PopupBase> BuildBtnClickCallBack
	{
		get { return m_BuildBtnClickCallBack;}
		set { m_BuildBtnClickCallBack = value;}
	}

	public Action<TerritoryData.LandData> ImmediateBtnClickCallBack
	{
		get { return m_ImmediateBtnClickCallBack;}
		set { m_ImmediateBtnClickCallBack = value;}
	}

	public Action<TerritoryData.LandData, PopupBase> CancelBtnClickCallBack
	{
		get { return m_CancelBtnClickCallBack;}
		set { m_CancelBtnClickCallBack = value;}
	}

	public Action<TerritoryData.LandData> ReduceBtnClickCallBack
	{
		get { return m_ReduceBtnClickCallBack;}
		set { m_ReduceBtnClickCallBack = value;}
	}

	public TerritoryData.LandData SelectedLandData
	{
		get { return m_SelectedLandData;}
		set { m_SelectedLandData = value;}
	}

	public CastleInfoType ActiveTab
	{
		get { return m_ActivatedTab;}
		set
		{
			m_ActivatedTab = value;
			// Before loading completes, only the value is stored and no UI is touched.
			if(m_LoadPopupComplete)
			{
				int _tabIndex=0;
				// TryGetValue yields 0 for a missing key such as None, so in that case the first
				// frame tab is selected.
				m_TabIndexDict.TryGetValue(m_ActivatedTab, out _tabIndex);

				m_CommonFrameUI.ActiveTab = _tabIndex;

				m_ContentsUI.ActiveTab = m_ActivatedTab;

				// The State tab shows the building's own tip. Every other tab looks up a localized
				// tip by the tab's integer value.
				if(m_ActivatedTab == CastleInfoType.State)
				{
					m_CommonFrameUI.Tip = m_SelectedLandData.Building.Tip;
				}
				else
				{
					m_CommonFrameUI.Tip = GL.Inst.LocalStringMgr.GetPopupTipString(PopupType.CastleInfoPopup, (int)m_ActivatedTab);
				}

				// Only the LordManage tab reserves 130 units of tip space; all other tabs reserve
				// none.
				m_CommonFrameUI.TipSpace = m_ActivatedTab == CastleInfoType.LordManage ? 130f : 0f;
			}
		}
	}

	//////////////////////////////////////////////////////////////////////////////
	// Callbacks
	//////////////////////////////////////////////////////////////////////////////
	public void OnBuildBtnClick(BuildingData buildingData)
	{
		GL.Inst.SoundMgr.PlayGlobalSound(SoundPlayType.OneShot, GlobalSound.EFM_ButtonNormal);

		if(null != m_BuildBtnClickCallBack)
		{
			// Passes this popup along so the receiver can act on the popup itself.
			m_BuildBtnClickCallBack(m_SelectedLandData, this);
		}
	}

	public void OnImmediateBtnClick(BuildingData buildingData)
	{
		GL.Inst.SoundMgr.PlayGlobalSound(SoundPlayType.OneShot, GlobalSound.EFM_ButtonNormal);

		if(null != m_ImmediateBtnClickCallBack)
		{
			m_ImmediateBtnClickCallBack(m_SelectedLandData);
		}
	}

	public void OnCancelBtnClick(BuildingData buildingData)
	{
		GL.Inst.SoundMgr.PlayGlobalSound(SoundPlayType.OneShot, GlobalSound.EFM_ButtonNormal);

		if(null != m_CancelBtnClickCallBack)
		{
			m_CancelBtnClickCallBack(m_SelectedLandData, this);
		}
	}

	public void OnReduceBtnClick(BuildingData buildingData)
	{
		GL.Inst.SoundMgr.PlayGlobalSound(SoundPlayType.OneShot, GlobalSound.EFM_ButtonNormal);

		if(null != m_ReduceBtnClickCallBack)
		{
			m_ReduceBtnClickCallBack(m_SelectedLandData);
		}
	}

	//////////////////////////////////////////////////////////////////////////////
	// Protected Functions
	//////////////////////////////////////////////////////////////////////////////
	protected override void FindGameObjects()
	{
		// The prefab is loaded from Resources and then parented under the game UI root object.
		m_PopupRootObj = Instantiate(Resources.Load ("Prefabs/Popup/CastleInfoPopup")) as GameObject;
		m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

		m_PopupPanelObj		= m_PopupRootObj.transform.Find("PopupPanel").gameObject;
		m_ContentsUIObj		= m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		// The component is added at runtime and given its references here. m_TerritoryData
		// dereferences SelectedLandData, so that land must already be set.
		m_ContentsUI = m_ContentsUIObj.AddComponent<CastleInfoPopupContentsUI>();
		m_ContentsUI.m_InfoPopup = this;
		m_ContentsUI.m_InfoPopupPanel = m_PopupPanel;
		m_ContentsUI.m_TerritoryData = m_SelectedLandData.Territory;
		m_ContentsUI.m_ManageInfoData = m_ManageInfoData;

		base.InitScripts();
	}

	protected override void SetCommonFrameUIData()
	{
		m_CommonFrameUI.Title = m_SelectedLandData.Building.Name;
		m_CommonFrameUI.Tip = m_SelectedLandData.Building.Tip;

		// Tab indices 0–3 are cast directly to CastleInfoType, so the first four enum values must
		// follow the order of the tab titles. Dictionary.Add throws on duplicate keys if this
		// method runs twice on the same popup.
		int _tabCount = 4;
		string[] _tabNames = new string[_tabCount];
		for (int i = 0; i < _tabCount; ++i)
		{
			_tabNames[i] = GL.Inst.LocalStringMgr.GetPopupTabTitle(PopupType.CastleInfoPopup, i);

			m_TabIndexDict.Add((CastleInfoType)i, i);
		}

		m_CommonFrameUI.TabTitles = _tabNames;

		// Replays a tab that was chosen before the frame existed.
		if(m_ActivatedTab != CastleInfoType.None)
		{
			ActiveTab = m_ActivatedTab;
		}
	}

	protected override void OnTabBtnClick(int index)	
	{
		GL.Inst.SoundMgr.PlayGlobalSound(SoundPlayType.OneShot, GlobalSound.EFM_ButtonNormal);

		// Reverse lookup from index to type; for example, index 2 finds (CastleInfoType)2. An
		// index with no entry leaves the active tab unchanged.
		foreach(CastleInfoType _key in m_TabIndexDict.Keys)
		{
			if(m_TabIndexDict[_key] == index)
			{
				ActiveTab = _key;
				break;
			}
		}
	}
}
