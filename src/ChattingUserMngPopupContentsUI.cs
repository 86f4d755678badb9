/*
 * Fills the user-management popup from m_chattingUserData, which must be set before Start reads
 * it. Start sets the nickname label, then labels and wires the three buttons, showing each one
 * only when its condition holds. The private-message button hands the nickname to
 * m_SendPrivateMessageClick and closes the popup at once. The guild and family buttons send a
 * request through HttpNetMgr behind a loading popup, and close the popup only when the reply
 * passes CheckNTCommonCBData.
 */
using UnityEngine;

/// <summary>
/// Contents of ChattingUserMngPopup: the tapped user's nickname and what can be done with them
/// (private message, guild invitation, family request). Your own name gets no buttons.
/// </summary>
public class ChattingUserMngPopupContentsUI : MonoBehaviour
{
	public ChattingUserMngPopup   m_ChattingUserMngPopup;
	public ChattingUserData       m_chattingUserData;
	public System.Action<string>  m_SendPrivateMessageClick;

	void Start()
	{
		GuildData guildData = DM.Inst.GuildData;
		// Identity is decided by user ID, not by nickname; when it matches, all three buttons end
		// up hidden.
		bool isMe = DM.Inst.UserInfoData.UserID == m_chattingUserData.UserID;
		// The guild row shows where the popup's height counts it: for a user of the real kingdom who is in
		// a guild, or guildless when you have Personnel authority.
		bool canInviteGuild = !isMe && m_chattingUserData.KingdomType == GLEnum.KingdomType.Real
			&& (m_chattingUserData.GuildID >= 0 || guildData.IsAllowAccess(GLEnum.GuildAuthorityType.Personnel));

		transform.Find("Anchor_MM/Offset/NickNameLabel").GetComponent<UILabel>().text = m_chattingUserData.UserNickName;

		SetButton("SendPrivateBtn", GLEnum.ButtonStringType.ChattingSendPrivate, "OnSendPrivateBtnClick", !isMe);
		SetButton("InviteGuildBtn", GLEnum.ButtonStringType.ChattingInviteGuild, "OnInviteGuildBtnClick", canInviteGuild);
		// The family button is hidden when FamilyState equals ChattingUserData.FAMILY_IS.
		SetButton("InviteFamilyBtn", GLEnum.ButtonStringType.ChattingInviteFamily, "OnInviteFamilyBtnClick",
			!isMe && m_chattingUserData.FamilyState != ChattingUserData.FAMILY_IS);
	}

	/// <summary>
	/// Looks up the named button under ButtonUI, sets its localized label and installs the click
	/// handler by method name, and only then shows or hides it, so a hidden button is still wired.
	/// </summary>
	private void SetButton(string name, GLEnum.ButtonStringType btnStrType, string functionName, bool show)
	{
		GameObject btnObj = transform.Find("Anchor_MM/Offset/ButtonUI/" + name).gameObject;
		btnObj.transform.Find("LabelOffset/BtnLabel").GetComponent<UILabel>().text = GL.Inst.LocalStringMgr.GetButtonString(btnStrType);
		GL.Inst.InstallButtonEvent(btnObj, this, functionName);
		btnObj.SetActive(show);
	}

	void OnSendPrivateBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

		// The callback is optional, but the popup closes either way, after the nickname has been
		// handed over.
		if (m_SendPrivateMessageClick != null)
		{
			m_SendPrivateMessageClick(m_chattingUserData.UserNickName);
		}
		m_ChattingUserMngPopup.ClosePopup();
	}

	void OnInviteGuildBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		// The loading popup shown here is hidden by InviteGuildCallBack, whatever the reply.
		GL.Inst.ShowLoadingPopup();
		GL.Inst.HttpNetMgr.GuildInviteMember(m_chattingUserData.UserNickName, InviteGuildCallBack);
	}

	void OnInviteFamilyBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		GL.Inst.ShowLoadingPopup();
		GL.Inst.HttpNetMgr.FamilyRequest(m_chattingUserData.UserNickName, InviteFamilyCallBack);
	}

	private void InviteGuildCallBack(CommonCBData cbData)
	{
		GL.Inst.HideLoadingPopup();
		// Only a reply that passes the check shows the alert and closes the popup; otherwise the
		// popup stays open and the button can be pressed again.
		if (GL.Inst.CheckNTCommonCBData(cbData))
		{
			GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.GuildInviteTitle, GLEnum.MessageStringType.GuildInviteSuccess);
			m_ChattingUserMngPopup.ClosePopup();
		}
	}

	private void InviteFamilyCallBack(CommonCBData cbData)
	{
		GL.Inst.HideLoadingPopup();
		if (GL.Inst.CheckNTCommonCBData(cbData))
		{
			GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.FamilyRequestTitle, GLEnum.MessageStringType.FamilyRequestMessage);
			m_ChattingUserMngPopup.ClosePopup();
		}
	}
}
