using UnityEngine;
using System;

/// <summary>
/// One quest's title and goal, with the button its state allows: accept a new quest, abandon one
/// in progress, take the reward, or replay a finished quest's story. The popup closes before
/// m_ProfileEndingCallBack gets the choice.
/// </summary>
public class QuestProfilePopup : PopupBase
{
	public UserQuestData m_UserQuestData;
	public Action<UserQuestData, GLEnum.QuestProgressType> m_ProfileEndingCallBack;

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.QuestProfilePopup));
		SetLabel("QuestTitleLabel", m_UserQuestData.QuestData.Title);
		SetLabel("ConditionLabel", StringUtil.GetQuestEndConditionString(m_UserQuestData));

		SetButton("AcceptBtn", GLEnum.ButtonStringType.Accept, "OnAcceptBtnClick", m_UserQuestData.IsNew);
		SetButton("AbandonBtn", GLEnum.ButtonStringType.Abandon, "OnAbandonBtnClick", m_UserQuestData.IsOrdered);
		SetButton("RewardBtn", GLEnum.ButtonStringType.Reward, "OnRewardBtnClick", m_UserQuestData.IsReward);
		SetButton("AgainBtn", GLEnum.ButtonStringType.Again, "OnAgainBtnClick", m_UserQuestData.IsFinish && m_UserQuestData.MissionData.HasVisualNovel);
		InstallButton("CloseBtn", "ClosePopup");
	}

	private void SetButton(string path, GLEnum.ButtonStringType textType, string functionName, bool show)
	{
		SetLabel(path + "/Label", GL.Inst.LocalStringMgr.GetButtonString(textType));
		InstallButton(path, functionName).SetActive(show);
	}

	void OnAcceptBtnClick()		{ End(GLEnum.QuestProgressType.Ordered); }
	void OnAbandonBtnClick()	{ End(GLEnum.QuestProgressType.Abandon); }
	void OnRewardBtnClick()		{ End(GLEnum.QuestProgressType.Reward); }
	void OnAgainBtnClick()		{ End(GLEnum.QuestProgressType.Again); }

	private void End(GLEnum.QuestProgressType progressType)
	{
		ClosePopup();
		if (m_ProfileEndingCallBack != null)
			m_ProfileEndingCallBack(m_UserQuestData, progressType);
	}
}
