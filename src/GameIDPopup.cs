/*
 * Decides in InitScripts whether the player already has a game ID (LoginType BrirevanID). If so,
 * the ID field is filled and locked, and OK sends ChangeGameIDInfo with the password and email. If
 * not, OK sends CreateAccountID with the ID and password. OnOkBtnClick checks the fields in a
 * fixed order and shows only the first problem it finds, and both requests share GameIDCallBack.
 */
using UnityEngine;
using System;

/// <summary>
/// Makes a game ID for a guest (ID, password, email) or, for a player already signed in with one,
/// changes its password and email. After the server accepts, the popup closes and
/// CreateEndingCallBack gets (true, id, password, email).
/// </summary>
public class GameIDPopup : PopupBase
{
	public Action<bool, string, string, string> CreateEndingCallBack { get; set; }

	private bool    m_IsChange;
	private UIInput m_IDInput;
	private UIInput m_PWInput;
	private UIInput m_PWREInput;
	private UIInput m_EmailInput;

	protected override void InitScripts()
	{
		LocalStringManager localStringMgr = GL.Inst.LocalStringMgr;
		m_IsChange = GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.BrirevanID;

		SetLabel("TitleLabel", localStringMgr.GetPopupTitle(m_IsChange ? GLEnum.PopupType.GameIDChangePopup : GLEnum.PopupType.GameIDCreationPopup));
		SetLabel("ID/TitleLabel", localStringMgr.GetButtonString(GLEnum.ButtonStringType.OptID));
		SetLabel("PW/TitleLabel", localStringMgr.GetButtonString(GLEnum.ButtonStringType.OptPW));
		SetLabel("PWRE/TitleLabel", localStringMgr.GetButtonString(GLEnum.ButtonStringType.OptPWRE));
		SetLabel("Email/TitleLabel", localStringMgr.GetButtonString(GLEnum.ButtonStringType.OptEmail));
		SetLabel("OkBtn/Label", localStringMgr.GetButtonString(GLEnum.ButtonStringType.OK));
		SetLabel("CancelBtn/Label", localStringMgr.GetButtonString(GLEnum.ButtonStringType.Cancel));

		m_IDInput    = m_PopupPanelObj.transform.Find("ID/Input").GetComponent<UIInput>();
		m_PWInput    = m_PopupPanelObj.transform.Find("PW/Input").GetComponent<UIInput>();
		m_PWREInput  = m_PopupPanelObj.transform.Find("PWRE/Input").GetComponent<UIInput>();
		m_EmailInput = m_PopupPanelObj.transform.Find("Email/Input").GetComponent<UIInput>();
		// Both password fields are masked, so the retype field is the only way the player can
		// confirm the input.
		m_PWInput.inputType = m_PWREInput.inputType = UIInput.InputType.Password;
		// The ID of an existing game ID cannot change.
		m_IDInput.value = m_IsChange ? GL.Inst.AccountMgr.LoginID : string.Empty;
		// The value is set before the field is disabled, so the existing ID still shows.
		m_IDInput.enabled = !m_IsChange;

		InstallButton("OkBtn", "OnOkBtnClick");
		InstallButton("CancelBtn", "ClosePopup");
	}

	void OnOkBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

		ManageInfoData manageInfoData = DM.Inst.ManageData;
		string pw = m_PWInput.value;
		// The checks stop at the first failure: empty ID, then password length, then mismatch.
		// Example: with limits 6 and 12, a 5-character password gets the length message even if
		// the retype differs.
		if (string.IsNullOrEmpty(m_IDInput.value))
		{
			GL.Inst.ShowInstantMessage(GLEnum.MessageStringType.LoginEmptyID);
		}
		else if (pw.Length < manageInfoData.MinCharPassword || pw.Length > manageInfoData.MaxCharPassword)
		{
			GL.Inst.ShowInstantMessage(GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.InputCharLengthMessage,
				manageInfoData.MinCharPassword, manageInfoData.MaxCharPassword));
		}
		else if (pw != m_PWREInput.value)
		{
			//로그인 패스워드가 일치하지 않습니다.\n다시 입력해 주세요.
			GL.Inst.ShowInstantMessage(GLEnum.MessageStringType.LoginNOPW);
		}
		else
		{
			// The loading popup stays up until GameIDCallBack hides it, whatever the reply.
			GL.Inst.ShowLoadingPopup();
			if (m_IsChange)
				GL.Inst.HttpNetMgr.ChangeGameIDInfo(pw, m_EmailInput.value, GameIDCallBack);
			else
				GL.Inst.HttpNetMgr.CreateAccountID(GLEnum.LoginType.BrirevanID, m_IDInput.value, pw, GameIDCallBack);
		}
	}

	private void GameIDCallBack(CommonCBData cbData)
	{
		GL.Inst.HideLoadingPopup();
		// On a failed check the popup stays open with the fields as they were, so the player can
		// correct them and press OK again.
		if (GL.Inst.CheckNTCommonCBData(cbData))
		{
			ClosePopup();
			if (CreateEndingCallBack != null)
			{
				// The first argument is always true here, since this point is only reached after a
				// successful reply.
				CreateEndingCallBack(true, m_IDInput.value, m_PWInput.value, m_EmailInput.value);
			}
		}
	}
}
