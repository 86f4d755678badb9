using UnityEngine;
using System;

/// <summary>
/// Quest profile part of a list row: the quest's picture, the new and reward marks, and the time
/// left of an ordered mission with a required time. A tap calls m_ProfileClickCallBack with the
/// quest and m_ProfileEndingCallBack. The fields are set before the object is activated.
/// </summary>
public class PopupCommonQuestProfileUI : MonoBehaviour
{
	public UserQuestData m_UserQuestData;
	public Action<UserQuestData, GLEnum.QuestProgressType> m_ProfileEndingCallBack;
	public Action<UserQuestData, Action<UserQuestData, GLEnum.QuestProgressType>> m_ProfileClickCallBack;
	// Called once when the mission's time runs out.
	public Action m_ProgressTimerEndCallBack;

	private bool m_IsTimerRunning = false;

	void Awake()
	{
		GL.Inst.InstallButtonEvent(gameObject, this, "OnProfileClick");
		UpdateProfileUI();
	}

	void Update()
	{
		if (!m_IsTimerRunning)
			return;

		TimeSpan remainTime = GL.Inst.TimeMgr.GetRemainTime(GL.Inst.TimeMgr.GetCompleteTime(m_UserQuestData.MissionStartTime, m_UserQuestData.MissionData.ReqTime));
		transform.Find("TimeLabel").GetComponent<UILabel>().text = StringUtil.GetBuildTimeString(remainTime);
		if (remainTime.TotalSeconds > 0)
			return;

		m_IsTimerRunning = false;
		if (m_ProgressTimerEndCallBack != null)
			m_ProgressTimerEndCallBack();
	}

	public void UpdateProfileUI()
	{
		UISprite profileSprite = transform.Find("ProfileSprite").GetComponent<UISprite>();
		profileSprite.atlas			= GL.Inst.LoadResMgrQuestNBoardProfileAtlas();
		profileSprite.spriteName	= m_UserQuestData.QuestData.ProfileSpriteName;
		UpdateProfileUIState();
	}

	public void UpdateProfileUIState()
	{
		transform.Find("NewMark").gameObject.SetActive(m_UserQuestData.IsNew);
		transform.Find("RewardMark").gameObject.SetActive(m_UserQuestData.IsReward);

		m_IsTimerRunning = m_UserQuestData.IsOrdered && m_UserQuestData.MissionData.ReqTime > 0
			&& GL.Inst.TimeMgr.CheckDurationTime(m_UserQuestData.MissionStartTime, m_UserQuestData.MissionData.ReqTime);
		transform.Find("TimeLabel").gameObject.SetActive(m_IsTimerRunning);
	}

	/// <summary>
	/// Opens the quest's profile; endingCallBack gets the progress the player picks there.
	/// </summary>
	public void ShowProfilePopup(UserQuestData userQuestData, Action<UserQuestData, GLEnum.QuestProgressType> endingCallBack)
	{
		QuestProfilePopup popup = GL.Inst.PopupMgr.ShowPopup<QuestProfilePopup>();
		popup.m_UserQuestData			= userQuestData;
		popup.m_ProfileEndingCallBack	= endingCallBack;
	}

	void OnProfileClick()
	{
		if (m_ProfileClickCallBack != null)
			m_ProfileClickCallBack(m_UserQuestData, m_ProfileEndingCallBack);
	}
}
