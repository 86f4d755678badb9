/*
 * Displays one quest row in the quest list popup: a profile widget, the title and end-condition
 * text, up to five reward icons, and one status button per quest state. Awake finds the child
 * objects, attaches the profile component, binds the buttons and fills the labels, so
 * m_UserQuestData must be set before then. Button clicks lead to server requests (order, abandon,
 * reward), sometimes through a confirm popup or a visual novel scene first. Each server reply ends
 * in a fresh quest list request, and the loading popup shown at the start is hidden when that
 * chain ends.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// A list row that sorts by its quest data and shows one quest's status, rewards and action
/// buttons.
/// </summary>
[AddComponentMenu("Project/Popup/QuestListPopup/QuestListItemUI")]
public class QuestListItemUI : PopupCommonItemUIBase, IComparable<QuestListItemUI>, IRecyclerView
{
	/// <summary>
	/// Length of each reward icon's effect. After a reward, the list refresh waits this plus the
	/// stagger per icon, so three icons give 0.5 + 0.3 = 0.8 s.
	/// </summary>
	const float REWARD_EFFECT_DURATION = 0.5f;
	/// <summary>
	/// Stagger between reward icon effects: icon i starts after 0.1 × i seconds (0, 0.1, 0.2, ...).
	/// </summary>
	const float DELAY_REWARD_EFFECT_DURATION = 0.1f;

	public QuestListPopupContentsUI m_ContentsUI; // protected zone
	public UserQuestData			m_UserQuestData;

	GameObject	m_QuestProfileParentObj;
	GameObject	m_QuestProfileUIObj;
	GameObject	m_DescUIObj;
	GameObject		m_DescTitleLabelObj;
	GameObject		m_ConditionObj;
	GameObject			m_ConditionLabelObj;
	GameObject		m_RewardUIObj;
	GameObject			m_RewardItemSrcObj;
	GameObject			m_RewardMessageLabelObj;
	GameObject	m_AcceptBtnObj;
	GameObject		m_AcceptBtnLabelObj;
	GameObject	m_ProgressBtnObj;
	GameObject		m_ProgressBtnLabelObj;
	GameObject	m_InvalidBtnObj;
	GameObject		m_InvalidBtnLabelObj;
	GameObject	m_RewardBtnObj;
	GameObject		m_RewardBtnLabelObj;
	GameObject	m_RewardedBtnObj;
	GameObject		m_RewardedBtnLabelObj;

	UILabel			m_DescTitleLabel;
	UILabel			m_ConditionLabel;
	UILabel			m_RewardMessageLabel;
	UILabel			m_AcceptBtnLabel;
	UILabel			m_ProgressBtnLabel;
	UILabel			m_InvalidBtnLabel;
	UILabel			m_RewardBtnLabel;
	UILabel			m_RewardedBtnLabel;

	PopupCommonQuestProfileUI 		m_QuestProfileUI;	// protected zone
	/// <summary>
	/// The live reward icon clones, in left-to-right order. ShowRewardEffect and the reward delay
	/// both use its count.
	/// </summary>
	List<QuestRewardItemUI>			m_RewardItemUIList; // protected zone

	/// <summary>
	/// Set from a successful reward reply and passed to the hero card share.
	/// </summary>
	private long		m_HiredLogID; // protected zone

	/// <summary>
	/// Holds the quest that was just abandoned or rewarded, so QuestListCallBack can check whether
	/// it had a hero reward.
	/// </summary>
	public UserQuestData m_TempQuestData; // for heroe quest errorr


	/// <summary>
	/// questData must be a UserQuestData, because the as cast gives null otherwise and UpdateUIData
	/// reads it right away. Reward icons are rebuilt only while active, since OnEnable rebuilds
	/// them on activation anyway.
	/// </summary>
	public void UpdateItemUI<T>(T questData)
	{
		m_UserQuestData = questData as UserQuestData;
		UpdateUIData();
		m_QuestProfileUI.UpdateProfileUI();
		if(gameObject.activeSelf)
		{
			UpdateRewardItemData();
		}
	}

	/// <summary>
	/// Rebuilds the reward icons each time the row is shown. This also runs right after Awake,
	/// which has already built them once.
	/// </summary>
	void OnEnable()
	{
		UpdateRewardItemData();
	}

	/// <summary>
	/// Refreshes the buttons and profile state without touching the reward icons.
	/// </summary>
	public void UpdateItemUIState()
	{
		UpdateUIData();
		m_QuestProfileUI.UpdateProfileUIState();
	}


	/// <summary>
	/// Hides or shows only the profile and description subtrees. The status buttons on the right
	/// anchor keep their state.
	/// </summary>
	public void UpdateItemInPanel(bool inPanel)
	{
		m_QuestProfileParentObj.SetActive(inPanel);
		m_DescUIObj.SetActive(inPanel);
	}

	/// <summary>
	/// The list must exist before InitScripts and SetUIData, because SetUIData adds reward icons to
	/// it.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		m_RewardItemUIList = new List<QuestRewardItemUI>();
		
		m_HiredLogID = 0;
		m_TempQuestData = null;

		InitScripts();
		SetUIData();
	}

	protected override void FindGameObject()
	{
		// The base call must come first, because it sets the anchor objects that every Find below
		// starts from. Each path must exist in the prefab, or .gameObject throws.
		base.FindGameObject();

		m_QuestProfileParentObj = m_AnchorLOffsetObj.transform.Find("ProfileUI").gameObject;
		m_QuestProfileUIObj		= GL.Inst.LoadCommonQuestProfileUI(m_QuestProfileParentObj);

		m_DescUIObj	= m_AnchorMOffsetObj.transform.Find("DescriptionUI").gameObject;
		m_DescTitleLabelObj	= m_DescUIObj.transform.Find("Title/LabelOffset/TitleLabel").gameObject;
		m_ConditionObj		= m_DescUIObj.transform.Find("Condition").gameObject;
		m_ConditionLabelObj		= m_ConditionObj.transform.Find("LabelOffset/DescLabel").gameObject;
		m_RewardUIObj		= m_DescUIObj.transform.Find("RewardUI").gameObject;
		m_RewardItemSrcObj		= m_RewardUIObj.transform.Find("RewardItemSrc").gameObject;
		m_RewardMessageLabelObj		= m_RewardUIObj.transform.Find("LabelOffset/MessageLabel").gameObject;

		m_AcceptBtnObj  = m_AnchorROffsetObj.transform.Find("ButtonUI/Accept").gameObject;
		m_AcceptBtnLabelObj	= m_AcceptBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
		m_ProgressBtnObj	= m_AnchorROffsetObj.transform.Find("ButtonUI/Progress").gameObject;
		m_ProgressBtnLabelObj	= m_ProgressBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
		m_InvalidBtnObj		= m_AnchorROffsetObj.transform.Find("ButtonUI/Invalid").gameObject;
		m_InvalidBtnLabelObj	= m_InvalidBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
		m_RewardBtnObj		= m_AnchorROffsetObj.transform.Find("ButtonUI/Reward").gameObject;
		m_RewardBtnLabelObj		= m_RewardBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
		m_RewardedBtnObj	= m_AnchorROffsetObj.transform.Find("ButtonUI/Rewarded").gameObject;
		m_RewardedBtnLabelObj	= m_RewardedBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;	

		m_DescTitleLabel		= m_DescTitleLabelObj.GetComponent<UILabel>();
		m_ConditionLabel		= m_ConditionLabelObj.GetComponent<UILabel>();
		m_RewardMessageLabel		= m_RewardMessageLabelObj.GetComponent<UILabel>();
		m_AcceptBtnLabel		= m_AcceptBtnLabelObj.GetComponent<UILabel>();
		m_ProgressBtnLabel		= m_ProgressBtnLabelObj.GetComponent<UILabel>();
		m_InvalidBtnLabel		= m_InvalidBtnLabelObj.GetComponent<UILabel>();
		m_RewardBtnLabel		= m_RewardBtnLabelObj.GetComponent<UILabel>();
		m_RewardedBtnLabel		= m_RewardedBtnLabelObj.GetComponent<UILabel>();

		// The source reward item stays inactive as a template. UpdateRewardItemData tells clones
		// from it by their active state, since they share its name.
		m_RewardMessageLabelObj.SetActive(false);
		m_RewardItemSrcObj.SetActive(false);
	}

	protected void InitScripts()
	{
		// The profile object is inactive while the component is added, so the component does not
		// wake before its data and callbacks are assigned.
		m_QuestProfileUIObj.SetActive(false);
		m_QuestProfileUI = m_QuestProfileUIObj.AddComponent<PopupCommonQuestProfileUI>();
		m_QuestProfileUI.m_UserQuestData = m_UserQuestData;
		m_QuestProfileUI.m_ProfileEndingCallBack = OnQuestProfileEnding;
		m_QuestProfileUI.m_ProfileClickCallBack = m_QuestProfileUI.ShowProfilePopup;
		// When the profile's progress timer ends, the title, condition and buttons are refreshed.
		m_QuestProfileUI.m_ProgressTimerEndCallBack = UpdateUIData;
		m_QuestProfileUIObj.SetActive(true);

		GL.Inst.InstallButtonEvent(m_AcceptBtnObj, this, "OnAcceptBtnClick");
		GL.Inst.InstallButtonEvent(m_ProgressBtnObj, this, "OnProgressBtnClick");
		// The Invalid button shares the progress handler, so it also opens the profile popup. The
		// Rewarded button gets no handler.
		GL.Inst.InstallButtonEvent(m_InvalidBtnObj, this, "OnProgressBtnClick");
		GL.Inst.InstallButtonEvent(m_RewardBtnObj, this, "OnRewardBtnClick");
	}

	/// <summary>
	/// The button labels are set once. UpdateUIData then fills the quest-specific text, and
	/// SetRewardItemData builds the first set of icons.
	/// </summary>
	protected void SetUIData()
	{
		m_AcceptBtnLabel.text	= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Accept);
		m_ProgressBtnLabel.text	= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Progress);
		m_InvalidBtnLabel.text	= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Invalid);
		m_RewardBtnLabel.text	= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Reward);
		m_RewardedBtnLabel.text	= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Rewarded);

		UpdateUIData();
		SetRewardItemData();
	}

	protected void UpdateUIData()
	{
		m_DescTitleLabel.text = m_UserQuestData.QuestData.Title;
		m_QuestProfileUI.m_UserQuestData = m_UserQuestData;
		
		// Each button follows its own status flag, so which buttons are visible depends wholly on
		// the UserQuestData flags.
		m_AcceptBtnObj.SetActive(m_UserQuestData.IsNew);
		m_ProgressBtnObj.SetActive(m_UserQuestData.IsOrdered);
		m_InvalidBtnObj.SetActive(m_UserQuestData.IsInvalid);
		m_RewardBtnObj.SetActive(m_UserQuestData.IsReward);
		m_RewardedBtnObj.SetActive(m_UserQuestData.IsFinish);

		m_ConditionLabel.text = StringUtil.GetQuestEndConditionString(m_UserQuestData);
	}

	/// <summary>
	/// Removes every active sibling that has the template's name (the earlier clones) and then
	/// builds new ones. The inactive template itself is skipped.
	/// </summary>
	protected void UpdateRewardItemData()
	{
		m_RewardItemUIList.Clear();
		
		foreach(Transform t in m_RewardItemSrcObj.transform.parent)
		{
			if( t.gameObject.activeSelf && 	t.name.Equals( m_RewardItemSrcObj.name ) )
			{
				GameObject.Destroy( t.gameObject );
			}
		}
		SetRewardItemData();
	}
	
	
	protected void SetRewardItemData()
	{
		// With no rewards, only the no-reward message is shown and no icons are built.
		var rewardList = m_UserQuestData.MissionData.GetRewardDataList();
		m_RewardMessageLabelObj.SetActive(false);
		if(rewardList.Count == 0)
		{
			m_RewardMessageLabelObj.SetActive(true);
			m_RewardMessageLabel.text = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.QuestNoRewardMessage);
			return;
		}

		foreach (MissionRewardData rewardData in rewardList)
		{

			// While the player's guild is bankrupt, a daily merchant quest reward with a positive
			// count gets the bankruptcy rate as its fixed value. With no bankruptcy, every
			// reward's fixed value is reset to 0. In a bankruptcy, other rewards keep whatever
			// value they had.
			if(DM.Inst.GuildData.IsMyGuildBankruptcy)
			{
				if( m_UserQuestData.QuestData.QuestType == GLEnum.QuestType.Daily &&
					m_UserQuestData.QuestData.DailyQuestType ==GLEnum.DailyQuestType.Merchant &&
					rewardData.RewardCount>0)
				{
					rewardData.FixRewardValue = DM.Inst.ManageData.BkcyGuildMerchantQuestRewardIncRate;
				}
			}
			else
			{
				rewardData.FixRewardValue = 0f;
			}

		}



		int index = 0;
		GameObject rewardItemObj = null;
		QuestRewardItemUI rewardItemUIScs = null;
		// At most five icons are built. With seven rewards, index reaches 5 and the loop stops, so
		// the last two are not shown.
		const int MAX_ROW_COUNT = 5;

		Vector3 pos = Vector3.zero;
		
		foreach (MissionRewardData rewardData in rewardList)
		{
			if(index > MAX_ROW_COUNT-1)
			{
				break;
			}

			// Each clone copies the template's name, parent and scale, so later rebuilds can find
			// it and it lines up with the template.
			rewardItemObj = GameObject.Instantiate(m_RewardItemSrcObj) as GameObject;
			rewardItemObj.name = m_RewardItemSrcObj.name;
			rewardItemObj.transform.parent = m_RewardItemSrcObj.transform.parent;
			rewardItemObj.transform.localScale = m_RewardItemSrcObj.transform.localScale;
			
			pos = m_RewardItemSrcObj.transform.localPosition;
			rewardItemObj.transform.localPosition = pos;
			rewardItemUIScs = rewardItemObj.AddComponent<QuestRewardItemUI>();
			rewardItemUIScs.m_RewardData = rewardData;
			rewardItemObj.SetActive(true);
			
			m_RewardItemUIList.Add(rewardItemUIScs);
			index++;
		}
		
		// Icons are laid out left to right from the template's position, each one moved by the
		// width of the one before. Widths 40 and 60 put the icons at x0, x0+40 and x0+100.
		Vector3 rewardItemPos = m_RewardItemSrcObj.transform.localPosition;
		foreach(QuestRewardItemUI rewardItemUI in m_RewardItemUIList)
		{
			rewardItemUI.gameObject.transform.localPosition = rewardItemPos;
			rewardItemPos.x += rewardItemUI.RewardWidth;
		}
	}

	protected void ShowRewardEffect()
	{
		QuestRewardItemUI questRewardItemUI = null;
		// Effects are staggered by index, so with three icons they start at 0, 0.1 and 0.2 s.
		for(int i = 0, count = m_RewardItemUIList.Count; i < count; ++i)
		{
			questRewardItemUI = m_RewardItemUIList[i];
			questRewardItemUI.ShowRewardEffect(REWARD_EFFECT_DURATION, DELAY_REWARD_EFFECT_DURATION * i);
		}
	}

	protected void OnAcceptBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(
			GLEnum.SoundPlayType.OneShot,
			GLEnum.GlobalSound.EFM_ButtonNormal);

		// Quests with a CallHellArmUnit end condition need a confirm first. Declining ends the
		// flow with nothing sent.
		if(m_UserQuestData.MissionData.HasEndCondition(GLEnum.QuestEndType.CallHellArmUnit))
		{
			GL.Inst.ShowConfirmPopup(
				GLEnum.MessageStringType.QuestCallHellArmUnitTitle,
				GLEnum.MessageStringType.QuestCallHellArmUnitConfirm,
				(bool ok) =>
				{
					if(!ok) return;
					CheckVisualNovel();
				});
		}
		else
		{
			CheckVisualNovel();
		}
	}

	protected void OnProgressBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(
			GLEnum.SoundPlayType.OneShot,
			GLEnum.GlobalSound.EFM_ButtonNormal);
		// Opens the profile popup. Its result comes back through OnQuestProfileEnding.
		m_QuestProfileUI.ShowProfilePopup(m_UserQuestData, OnQuestProfileEnding);
	}

	protected void OnRewardBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(
			GLEnum.SoundPlayType.OneShot,
			GLEnum.GlobalSound.EFM_ButtonNormal);
		ConfirmQuestProgressEnd();
	}

	/// <summary>
	/// Sends each choice made in the profile popup on to its flow. Progress types not listed here
	/// are ignored.
	/// </summary>
	protected void OnQuestProfileEnding(UserQuestData questData, GLEnum.QuestProgressType progressType)
	{
		switch ( progressType )
		{
			case GLEnum.QuestProgressType.Ordered:
				CheckVisualNovel();
				break;
			
			case GLEnum.QuestProgressType.Abandon:
				RequestQuestProgressOrder(progressType);
				break;
			
			case GLEnum.QuestProgressType.Reward:
				ConfirmQuestProgressEnd();
				break;
			
			case GLEnum.QuestProgressType.Again:
				AgainVisualNovel();
				break;
		}
	}

	/// <summary>
	/// Replays the quest's visual novel. It does nothing when the mission has none.
	/// </summary>
	private void AgainVisualNovel()
	{
		if(m_UserQuestData.MissionData.HasVisualNovel)
		{
			GL.Inst.ShowLoadingPopup();
			GL.Inst.HttpNetMgr.VisualNovelLogList(m_UserQuestData.MissionData.VisualNovelID, AgainVisualNovelLogListCallBack);
		}
	}

	/// <summary>
	/// Replays the scene only when the log says it has already ended; otherwise only the loading
	/// popup goes.
	/// </summary>
	void AgainVisualNovelLogListCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			if(DM.Inst.VNDataMgr.HasCurrVisualNovelLogEnd())
			{
				DM.Inst.VNDataMgr.SetCurrVisualNovel(
					m_UserQuestData.MissionData.VisualNovelID,
					m_UserQuestData,
					GL.Inst.SceneMgr.CurrSceneType); 
				GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, false);
			}
			else
			{
				GL.Inst.HideLoadingPopup();
			}
		}
	}

	/// <summary>
	/// Before ordering a quest with a visual novel, the log list is fetched.
	/// VisualNovelLogListCallBack then either orders it or plays the scene first.
	/// </summary>
	private void CheckVisualNovel()
	{
		if(m_UserQuestData.MissionData.HasVisualNovel)
		{
			GL.Inst.ShowLoadingPopup();
			
			GL.Inst.HttpNetMgr.VisualNovelLogList(
				m_UserQuestData.MissionData.VisualNovelID, VisualNovelLogListCallBack);
		}
		else
		{
			RequestQuestProgressOrder(GLEnum.QuestProgressType.Ordered);
		}
	}

	/// <summary>
	/// Used for both Ordered and Abandon. The loading popup stays up until a later callback hides
	/// it.
	/// </summary>
	private void RequestQuestProgressOrder(GLEnum.QuestProgressType progressType)
	{
		GL.Inst.ShowLoadingPopup();
		
		GL.Inst.HttpNetMgr.QuestProgressOrder(
			m_UserQuestData.OrderedID, progressType, QuestProgressOrderCallBack);
	}

	private void ConfirmQuestProgressEnd()
	{
		// 소비되는 다이아몬드 보상 있으면 한번 물어본다.
		if(m_UserQuestData.MissionData.HasConsumeDiamonReward())
		{
			GL.Inst.ShowConfirmPopup(
				GLEnum.MessageStringType.QuestRewardDiaConfirmTitle,
				GLEnum.MessageStringType.QuestRewardDiaConfirmMessage,
				RequestQuestProgressEnd);
		}
		else
		{
			RequestQuestProgressEnd(true);
		}
	}

	/// <summary>
	/// Also serves as the confirm popup's callback. When ok is false, nothing is sent.
	/// </summary>
	private void RequestQuestProgressEnd(bool ok)
	{
		if(ok)
		{
			GL.Inst.ShowLoadingPopup();
			
			GL.Inst.HttpNetMgr.QuestProgressEnd(
				m_UserQuestData.OrderedID, QuestProgressEndCallBack);
		}
	}
	
	private void VisualNovelLogListCallBack(CommonCBData cbData)
	{
		// When the scene's log has already ended, the quest is ordered right away. Otherwise the
		// scene is queued with this quest and the current scene type, and the scene is launched.
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			// 혹시.. VN을 with End옵션으로 실해해놓고 OnApplicationPause()를 타고 나갈 경우는 replay data를 받아와서 체크 한다.(플래시뱅, 이런거)
			if(DM.Inst.VNDataMgr.HasCurrVisualNovelLogEnd())
			{
				RequestQuestProgressOrder(GLEnum.QuestProgressType.Ordered);
			}
			else
			{
				DM.Inst.VNDataMgr.SetCurrVisualNovel(
					m_UserQuestData.MissionData.VisualNovelID,
					m_UserQuestData,
					GL.Inst.SceneMgr.CurrSceneType);
				GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, false);
			}
		}
	}
	
	private void QuestProgressOrderCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			QuestProgressOrderCBData qpOrderCBData = cbData as QuestProgressOrderCBData;
			
			switch(qpOrderCBData.QuestResCode)
			{
				case 0: // success
					// An abandon keeps the loading popup up through the quest list refresh. Other
					// successes hide it here, and a quest with a Review end condition then opens a
					// market page.
					if(qpOrderCBData.ProgressType == GLEnum.QuestProgressType.Abandon)
					{
						m_TempQuestData = m_UserQuestData;
						RequestQuestList(true);
					}
					else
					{
						GL.Inst.HideLoadingPopup();
						// review quest end type check
						if(m_UserQuestData.MissionData.HasEndCondition(GLEnum.QuestEndType.Review))
						{
							if(GL.Inst.ClientMarket == GLEnum.MarketType.GooglePlay)
							{
								GL.Inst.GoURL("market://details?id=com.ralvitia.OrpheusStoryGlobal");
							}
							else
							{
								GL.Inst.GoURL(qpOrderCBData.MarketURL);
							}
						}
					}

					// call hell arm unit quest end check
					if(m_UserQuestData.MissionData.HasEndCondition(GLEnum.QuestEndType.CallHellArmUnit))
					{
						DM.Inst.UserInfoData.KingdomActionDataUpdate();
					}
					break;

				// The loading popup stays up. After the alert, RequestQuestList refreshes the
				// list, and its callback hides the popup.
				case 1: // 이미 진행중인 Quest
					GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
						GLEnum.MessageStringType.InvalidTargetMessage, RequestQuestList);
					break;
				
				default:
					GL.Inst.HideLoadingPopup();
					GL.Inst.ShowNoResCodeAlertPopup();
					break;
			}
		}
	}

	private void QuestProgressEndCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			// The loading popup is hidden before every result code is handled. The alerts below
			// then refresh the list.
			GL.Inst.HideLoadingPopup();

			QuestProgressEndCBData qpEndCBData = cbData as QuestProgressEndCBData;
			
			switch(qpEndCBData.QuestResCode)
			{
				case 0: // success
					
					// Store the log ID before the share coroutine starts, because it reads this
					// field.
					m_HiredLogID = qpEndCBData.HiredLogID;

					ShowRewardEffect();
					CheckQuestRewardGetHeroine();
					// The refresh waits until the staggered effects finish. Three icons give 0.5 +
					// 0.1 × 3 = 0.8 s.
					float delayTime = REWARD_EFFECT_DURATION;
					if(m_RewardItemUIList.Count > 0)
					{
						delayTime += DELAY_REWARD_EFFECT_DURATION * m_RewardItemUIList.Count;
					}
					m_TempQuestData = m_UserQuestData;
					StartCoroutine(DelayRequestQuestList(delayTime));

					MainUIManager.Inst.TutorialComplete();

					break;
				
				case 1: // 이미 진행중인 Quest
				case 2: // 이미 완료한 Quest
					GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
						GLEnum.MessageStringType.InvalidTargetMessage, RequestQuestList);
					break;
				
				case 3: // 없는 Unit(확인 필요)
					GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
						GLEnum.MessageStringType.InvalidTargetMessage, InvalidShrineAlertCallBack);
					break;

				case 4: // heroe duplicate
					GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
						GLEnum.MessageStringType.DuplicateHeroMessage, RequestQuestList);
					break;

				case 5: // Shine timeout
					GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
						GLEnum.MessageStringType.CantShrineRecevedPostMessage, RequestQuestList);
					break;

				case 6: // itme storage check, 스토리지 꽉찬 경우, 스토리지가 없는 경우
					if( DM.Inst.UserInfoData.CurrTerritoryData.IsExistItemStorage() )
					{
						GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
						GLEnum.MessageStringType.ItemTransFailStorageFull, RequestQuestList);
					}
					else
					{
						GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
						GLEnum.MessageStringType.ItemTransFailNotExistStorage, RequestQuestList);
					}
					break;
				
				default:
					GL.Inst.ShowNoResCodeAlertPopup();
					break;
			}
		}
	}

	protected void CheckQuestRewardGetHeroine()
	{
		// No share happens when GL.Inst.IsKakao is set.
		if(GL.Inst.IsKakao) return;

		StartCoroutine(QuestRewardGetHeroine());
	}

	/// <summary>
	/// Waits 0.1 s per reward, counting rewards beyond the five shown. Then it shares each hero
	/// card reward whose hero has an NPC or Unique coming section.
	/// </summary>
	protected IEnumerator QuestRewardGetHeroine()
	{
		List<MissionRewardData> rewardDataList = m_UserQuestData.MissionData.GetRewardDataList();

		yield return new WaitForSeconds(DELAY_REWARD_EFFECT_DURATION * rewardDataList.Count);

		foreach(MissionRewardData rewardData in rewardDataList)
		{
			switch(rewardData.RewardType)
			{
				case GLEnum.QuestRewardType.TakeHeroCard:
				case GLEnum.QuestRewardType.ExchangeHeroCard:
					HeroUnitData heroUnitData = DM.Inst.GetHeroUnitData(rewardData.RewardTarget);
					if(heroUnitData.HasComingSection(GLEnum.HeroSectionType.NPC)
					   || heroUnitData.HasComingSection(GLEnum.HeroSectionType.Unique))
					{
						DM.Inst.FacebookShare(GLEnum.FacebookShareType.GetHeroine, heroUnitData, m_HiredLogID);
					}
					break;
				default:
					break;
			}
		}
	}

	protected void QuestCompleteCheck()
	{
		// 차원 이탈 문제로 퀘스트 단위에서 차원 체크 함수 분리
		if(m_UserQuestData.QuestData.QuestType != GLEnum.QuestType.Main)
		{
			return;
		}

		VisualNovelCategoryData lastMainQuestData = DM.Inst.VNDataMgr.GetLastMainQuestCategoryData(DM.Inst.UserInfoData.GetLastMainMissionID());
		
		List<VisualNovelReplayData.ReplayData> list = DM.Inst.VNDataMgr.VisualNovelReplayDataList(lastMainQuestData, DM.Inst.UserInfoData.GetUserQuestReplayList());
		int categoryCount = DM.Inst.VNDataMgr.GetCategoryCount(lastMainQuestData.CategoryID);
		int replayCount = list.Count;
		int categoryID = lastMainQuestData.CategoryID;
		
		if(categoryCount != 0
			&& categoryCount == replayCount
			&& categoryID < 3 // 3챕터 이상 차원 이탈 끝
			&& DM.Inst.ConfigData.IsCurMainQuestChapterUpdated(lastMainQuestData.CategoryID))
		{
			// The chapter is stored before sharing, so the same chapter is not updated again.
			DM.Inst.ConfigData.CurMainQuestChapter = lastMainQuestData.CategoryID;
			DM.Inst.FacebookShare(GLEnum.FacebookShareType.MainQuest, null, categoryID);
		}
	}

	/// <summary>
	/// Called from the reward success path with the effect duration, so the list refreshes after
	/// the icons animate.
	/// </summary>
	protected IEnumerator DelayRequestQuestList(float delayTime)
	{
		yield return new WaitForSeconds(delayTime);
		RequestQuestList(true);
	}

	/// <summary>
	/// The ok value from alert callbacks is ignored. The list is always requested.
	/// </summary>
	private void RequestQuestList(bool ok)
	{
		GL.Inst.HttpNetMgr.QuestList(QuestListCallBack);
	}

	private void QuestListCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			// When the handled quest had a hero reward, the territory hero list is fetched too,
			// and that callback hides the loading popup. Otherwise it is hidden here and the main
			// chapter check runs.
			if(m_TempQuestData!=null && 
				m_TempQuestData.MissionData!=null && 
				m_TempQuestData.MissionData.HasHeroReward())
			{
				GL.Inst.HttpNetMgr.TerritoryHeroList(TerritoryHeroListCallBack);
			}
			else
			{
				GL.Inst.HideLoadingPopup();
				QuestCompleteCheck();
			}
		}
	}

	void TerritoryHeroListCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			GL.Inst.HideLoadingPopup();
		}
	}

	/// <summary>
	/// Used after result code 3. If the current territory is a shrine, the player is moved back to
	/// the primary territory.
	/// </summary>
	private void InvalidShrineAlertCallBack(bool ok)
	{
		//-- 1.5 이후, 소유주 혹은 IsShrine값으로 체크
		if(m_UserQuestData.UserInfoData.CurrTerritoryData.IsShrine)
		{
			GL.Inst.RequestSetCurrentTerritory(m_UserQuestData.UserInfoData.PrimaryTerritoryID);
		}
	}
	/// <summary>
	/// Row order is the order of the UserQuestData objects.
	/// </summary>
	public int CompareTo(QuestListItemUI other)
	{
		return m_UserQuestData.CompareTo(other.m_UserQuestData);
	}
}
