using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Contents of QuestListPopup: one QuestListItemUI row per quest of the active tab, laid out
/// downward from the row template.
/// </summary>
public class QuestListPopupContentsUI : MonoBehaviour
{
	private const float ITEM_HEIGHT = 130f;

	public QuestListPopup m_QuestPopup;
	public UIPanel        m_QuestPopupPanel;
	public UserInfoData   m_UserInfoData;

	private GameObject   m_QuestItemSrcObj;
	private UIScrollView m_QuestScrollView;

	private GLEnum.QuestListType  m_ActiveTab = GLEnum.QuestListType.QuestList;
	private List<QuestListItemUI> m_ItemUIList = new List<QuestListItemUI>();
	private bool                  m_Started = false;

	public GLEnum.QuestListType ActiveTab
	{
		get { return m_ActiveTab; }
		set
		{
			m_ActiveTab = value;
			ResetQuestListItem();
		}
	}

	void Start()
	{
		GameObject questPanelObj = transform.Find("Anchor_MM/Offset/QuestPanel").gameObject;
		m_QuestItemSrcObj = questPanelObj.transform.Find("QuestListItemUI").gameObject;
		m_QuestScrollView = questPanelObj.GetComponent<UIScrollView>();
		questPanelObj.GetComponent<UIPanel>().depth = m_QuestPopupPanel.depth + 1;
		m_QuestItemSrcObj.SetActive(false);

		m_Started = true;
		ResetQuestListItem();
	}

	/// <summary>
	/// Rebinds the rows in order to the tab's quests; missing rows are made, extra rows removed.
	/// Before Start (the popup sets the tab and hooks the data while loading) nothing is built yet.
	/// </summary>
	public void RefreshQuestListItem()
	{
		if (!m_Started) return;

		List<UserQuestData> questList = GetQuestList();
		for (int i = 0; i < questList.Count; ++i)
		{
			if (i < m_ItemUIList.Count)
				m_ItemUIList[i].UpdateItemUI(questList[i]);
			else
				m_ItemUIList.Add(AddQuestListItem(questList[i], i));
		}
		for (int i = m_ItemUIList.Count - 1; i >= questList.Count; --i)
		{
			Destroy(m_ItemUIList[i].gameObject);
			m_ItemUIList.RemoveAt(i);
		}
		m_QuestScrollView.ResetPosition();
	}

	/// <summary>
	/// Removes every row and builds the list again.
	/// </summary>
	public void ResetQuestListItem()
	{
		foreach (QuestListItemUI itemUI in m_ItemUIList)
		{
			Destroy(itemUI.gameObject);
		}
		m_ItemUIList.Clear();
		RefreshQuestListItem();
	}

	public void UpdateItemUIStates()
	{
		foreach (QuestListItemUI itemUI in m_ItemUIList)
		{
			itemUI.UpdateItemUIState();
		}
	}

	/// <summary>
	/// Quest list: quests not finished, merchant quests apart; merchant list: daily merchant quests
	/// not finished; replay: finished or rewarded quests; visual novel: quests with a story.
	/// </summary>
	private List<UserQuestData> GetQuestList()
	{
		if (m_ActiveTab == GLEnum.QuestListType.Replay)
		{
			return m_UserInfoData.GetUserQuestReplayList();
		}

		List<UserQuestData> questList = m_UserInfoData.GetUserQuestList();
		questList.RemoveAll(delegate(UserQuestData questData)
		{
			if (questData.QuestData == null || questData.MissionData == null) return true;
			if (m_ActiveTab == GLEnum.QuestListType.VisualNovel) return !questData.MissionData.HasVisualNovel;
			bool isMerchant = questData.QuestData.DailyQuestType == GLEnum.DailyQuestType.Merchant;
			return questData.IsFinish || isMerchant != (m_ActiveTab == GLEnum.QuestListType.MerchantList);
		});
		questList.Sort();
		return questList;
	}

	/// <summary>
	/// The row is filled while inactive, since its Awake reads m_UserQuestData.
	/// </summary>
	private QuestListItemUI AddQuestListItem(UserQuestData questData, int index)
	{
		GameObject itemObj = Instantiate(m_QuestItemSrcObj) as GameObject;
		itemObj.transform.parent = m_QuestItemSrcObj.transform.parent;
		itemObj.SetActive(false);

		Vector3 pos = m_QuestItemSrcObj.transform.localPosition;
		pos.y -= ITEM_HEIGHT * index;
		itemObj.transform.localPosition = pos;
		itemObj.transform.localScale = Vector3.one;

		QuestListItemUI itemUI = itemObj.AddComponent<QuestListItemUI>();
		itemUI.m_ContentsUI = this;
		itemUI.m_UserQuestData = questData;
		itemObj.SetActive(true);
		return itemUI;
	}
}
