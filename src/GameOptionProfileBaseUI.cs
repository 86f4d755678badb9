using UnityEngine;

/// <summary>
/// Profile page of the options popup: the game ID with its create, logout and leave buttons.
/// Start finds the parts, installs the buttons and fills the labels; subclasses add their own
/// parts and decide what shows for the current login.
/// </summary>
public abstract class GameOptionProfileBaseUI : MonoBehaviour
{
	protected GameObject m_GameIDButtonParentObj;
	protected GameObject m_GameIDCreateButtonObj;
	protected GameObject m_GameIDLogoutButtonObj;
	protected GameObject m_GameIDLeaveButtonObj;

	protected UILabel m_GameIDTitleLabel;
	protected UILabel m_GameIDContentsLabel;
	protected UILabel m_GameIDLogoutButtonLabel;
	private UILabel   m_GameIDCreateButtonLabel;
	private UILabel   m_GameIDLeaveButtonLabel;

	protected ManageInfoData m_ManageInfoData;
	protected ConfigData     m_ConfigData;

	void Start()
	{
		m_ManageInfoData = DM.Inst.ManageData;
		m_ConfigData = DM.Inst.ConfigData;

		FindGameObjects();
		InitScripts();
		SetUIData();
	}

	protected virtual void FindGameObjects()
	{
		Transform gameIDObj = transform.Find("GameID");
		m_GameIDTitleLabel = gameIDObj.Find("Title/LabelOffset/TitleLabel").GetComponent<UILabel>();
		m_GameIDContentsLabel = gameIDObj.Find("Contents/LabelOffset/ContentsLabel").GetComponent<UILabel>();

		m_GameIDButtonParentObj = gameIDObj.Find("ButtonUI").gameObject;
		m_GameIDCreateButtonObj = m_GameIDButtonParentObj.transform.Find("Create").gameObject;
		m_GameIDLogoutButtonObj = m_GameIDButtonParentObj.transform.Find("Logout").gameObject;
		m_GameIDLeaveButtonObj = m_GameIDButtonParentObj.transform.Find("Leave").gameObject;
		m_GameIDCreateButtonLabel = m_GameIDCreateButtonObj.transform.Find("LabelOffset/BtnLabel").GetComponent<UILabel>();
		m_GameIDLogoutButtonLabel = m_GameIDLogoutButtonObj.transform.Find("LabelOffset/BtnLabel").GetComponent<UILabel>();
		m_GameIDLeaveButtonLabel = m_GameIDLeaveButtonObj.transform.Find("LabelOffset/BtnLabel").GetComponent<UILabel>();
	}

	protected virtual void InitScripts()
	{
		GL.Inst.InstallButtonEvent(m_GameIDCreateButtonObj, this, "OnGameIDCreateBtnClick");
		GL.Inst.InstallButtonEvent(m_GameIDLogoutButtonObj, this, "OnGameIDLogoutBtnClick");
		GL.Inst.InstallButtonEvent(m_GameIDLeaveButtonObj, this, "OnGameIDLeaveBtnClick");
	}

	/// <summary>
	/// Fits the page's own parts to the popup width.
	/// </summary>
	protected abstract void DoStretch(float stretchWidth);

	protected virtual void SetUIData()
	{
		m_GameIDCreateButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptCreateGameID);
		m_GameIDLeaveButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptGameLeave);

		SetUpdateUIData();
	}

	/// <summary>
	/// Shows the login's ID and the buttons it allows; run again when the login changes.
	/// </summary>
	protected abstract void SetUpdateUIData();

	/// <summary>
	/// Answer to the leave confirmation; ok goes on toward GameLeaveValidateCheck.
	/// </summary>
	protected abstract void GameIDLeaveConfirmCallBack(bool ok);

	/// <summary>
	/// The player must type the validation word before the last confirmation.
	/// </summary>
	protected void GameLeaveValidateCheck()
	{
		string validateWord = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.LeaveValidate);

		InputPopup inputPopup = GL.Inst.PopupMgr.ShowPopup<InputPopup>();
		inputPopup.InputTitle = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.LeaveValidateMessage);
		inputPopup.MaxCharCount = validateWord.Length;
		inputPopup.FilterText = string.Empty;
		inputPopup.DefaultValue = string.Empty;
		inputPopup.InputEndingCallBack = delegate(bool inputOK, string inputString)
		{
			if (inputOK == true)
			{
				if (inputString == validateWord)
					GameLeaveLastCheck();
				else
					GL.Inst.ShowInstantMessage(GLEnum.MessageStringType.LeaveValidateFailMessage);
			}
		};
	}

	/// <summary>
	/// Last confirmation; ok deletes the account on the server.
	/// </summary>
	protected void GameLeaveLastCheck()
	{
		GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.LeaveGameConfirmTitle, GLEnum.MessageStringType.LeaveGameLastConfirmMessage, delegate(bool ok)
		{
			if (ok == true)
			{
				GL.Inst.ShowLoadingPopup();
				GL.Inst.HttpNetMgr.DeleteUser(DeleteUserCallBack);
			}
		});
	}

	private void DeleteUserCallBack(CommonCBData cbData)
	{
		GL.Inst.HideLoadingPopup();
		if (GL.Inst.CheckNTCommonCBData(cbData))
		{
			GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.LeaveGameSuccessTitle, GLEnum.MessageStringType.LeaveGameSuccessMessage, GoLoginScene);
		}
	}

	private void OnGameIDCreateBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

		GameIDPopup gameIDPopup = GL.Inst.PopupMgr.ShowPopup<GameIDPopup>();
		gameIDPopup.CreateEndingCallBack = delegate(bool isSuccess, string id, string pw, string email)
		{
			if (isSuccess == true)
			{
				m_ConfigData.LoginType = GLEnum.LoginType.BrirevanID;
				m_ConfigData.LoginID = id;
				m_ConfigData.LoginPW = pw;
				SetUpdateUIData();

				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.CreateGameIDSuccessTitle, GLEnum.MessageStringType.CreateGameIDSuccessMessage);
			}
		};
	}

	private void OnGameIDLogoutBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.LogoutConfirmTitle, GLEnum.MessageStringType.LogoutConfirmMessage, GoLoginScene);
	}

	private void OnGameIDLeaveBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.LeaveGameConfirmTitle, GLEnum.MessageStringType.LeaveGameConfirmMessage, GameIDLeaveConfirmCallBack);
	}

	/// <summary>
	/// Forgets the login and goes back to the login scene (ok false: stays).
	/// </summary>
	private void GoLoginScene(bool ok)
	{
		if (ok == true)
		{
			m_ConfigData.LoginType = GLEnum.LoginType.None;
			m_ConfigData.LoginID = string.Empty;
			m_ConfigData.LoginPW = string.Empty;
			GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.LoginScene);
		}
	}
}
