/*
 * Builds the tabbed quest list popup from its prefab and attaches the contents component that
 * holds the quest rows. Loading links the contents component to the user and guild data update
 * events, and destroying the popup removes the same three handlers. The active tab is stored at
 * once but shown only after loading is complete, so a tab set earlier is applied when the frame
 * data is set. Tabs map one-to-one to quest list types by index.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class QuestListPopup : TabbedFramePopupBase
{
	private GameObject m_ContentsUIObj;
	private QuestListPopupContentsUI m_ContentsUI;
	
	private GLEnum.QuestListType m_ActivatedTab;
	private Dictionary<GLEnum.QuestListType, int> m_TabIndexDict;
	UserInfoData m_UserInfoData;
	GuildData m_GuildData;
	
	/// <summary>
	/// Takes the user and guild data when the popup is built. Later events come from these same
	/// objects.
	/// </summary>
	public QuestListPopup()
	{
		m_ActivatedTab = GLEnum.QuestListType.None;
		m_TabIndexDict = new Dictionary<GLEnum.QuestListType, int>();
		m_UserInfoData = DM.Inst.UserInfoData;
		m_GuildData = DM.Inst.GuildData;
	}
	
	public override void LoadPopup()
	{
		base.LoadPopup();
	}
	public override void LateLoadPopup()
	{
		// These three handlers must stay paired with the removals in DestroyPopup. Otherwise the
		// event sources keep calling into the contents UI after it is gone.
		m_UserInfoData.UserQuestListUpdatedCallBack += m_ContentsUI.RefreshQuestListItem;
		m_GuildData.MyGuildDataUpdateCallBack += m_ContentsUI.ResetQuestListItem;
		m_UserInfoData.UserQuestDataUpdatedCallBack += m_ContentsUI.UpdateItemUIStates;
		base.LateLoadPopup();
	}
	public override void DestroyPopup()
	{
		m_UserInfoData.UserQuestListUpdatedCallBack -= m_ContentsUI.RefreshQuestListItem;
		m_GuildData.MyGuildDataUpdateCallBack -= m_ContentsUI.ResetQuestListItem;
		m_UserInfoData.UserQuestDataUpdatedCallBack -= m_ContentsUI.UpdateItemUIStates;
		base.DestroyPopup();
	}

	public GLEnum.QuestListType ActiveTab
	{
		get { return m_ActivatedTab; }
		set
		{
			m_ActivatedTab = value;
			
			// Before loading is complete, only the field is stored. If the type has no tab,
			// TryGetValue leaves index 0.
			if(m_LoadPopupComplete)
			{
				int tabIndex = 0;
				m_TabIndexDict.TryGetValue(m_ActivatedTab, out tabIndex);
				
				m_CommonFrameUI.ActiveTab = tabIndex;
				m_ContentsUI.ActiveTab = m_ActivatedTab;
				m_CommonFrameUI.Tip = GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.QuestListPopup, (int)m_ActivatedTab);
			}
		}
	}
	
	protected override void FindGameObjects()
	{
		// The prefab is created and placed under the game UI root before the base call, which
		// relies on these root and panel objects.
		m_PopupRootObj  = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/QuestListPopup")) as GameObject;
		m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;
		
		m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
		m_ContentsUIObj	= m_PopupPanelObj.transform.Find("ContentsUI").gameObject;
		
		base.FindGameObjects();
	}
	
	protected override void InitScripts()
	{
		// The contents component gets its popup, panel and user data before the base
		// initialization runs.
		m_ContentsUI = m_ContentsUIObj.AddComponent<QuestListPopupContentsUI>();
		m_ContentsUI.m_QuestPopup = this;
		m_ContentsUI.m_QuestPopupPanel = m_PopupPanel;
		m_ContentsUI.m_UserInfoData = m_UserInfoData;
		
		base.InitScripts();
	}
	
	protected override void SetCommonFrameUIData()
	{
		m_CommonFrameUI.Title = GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.QuestListPopup);
		m_CommonFrameUI.Tip = GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.QuestListPopup, 0);

		// The test server has four tabs and others have three. Tab i maps to quest list type i,
		// and Add throws if this runs twice on the same popup.
		int tabCount = GL.Inst.IsTestServer ? 4 : 3;
		string[] tabTitles = new string[tabCount];
		for(int i = 0; i < tabCount; ++i)
		{
			tabTitles[i] = GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.QuestListPopup, i);
			m_TabIndexDict.Add((GLEnum.QuestListType)i, i);
		}
		m_CommonFrameUI.TabTitles = tabTitles;
		
		// Applies a tab that was requested before the popup finished loading.
		if(m_ActivatedTab != GLEnum.QuestListType.None)
		{
			ActiveTab = m_ActivatedTab;
		}
	}
	
	protected override void OnTabBtnClick(int index)
	{
		GL.Inst.SoundMgr.PlayGlobalSound(
			GLEnum.SoundPlayType.OneShot,
			GLEnum.GlobalSound.EFM_ButtonNormal);
		// Reverse lookup from tab index to list type. An index with no match changes nothing.
		foreach(GLEnum.QuestListType key in m_TabIndexDict.Keys)
		{
			if(m_TabIndexDict[key] == index)
			{
				ActiveTab = key;
				break;
			}
		}
	}
}
