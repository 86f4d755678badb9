//==================================================
// class GameOptionProfileUI
//==================================================
using UnityEngine;

/// <summary>
/// Adds the game ID edit button and an AdMob section to the base profile options. The layout is
/// driven by the current platform and login type.
/// </summary>
[AddComponentMenu("Project/Popup/GameOptionPopup/GameOptionProfileUI")]
public class GameOptionProfileUI : GameOptionProfileBaseUI
{
	// Object references
	private GameObject m_GameIDEditButtonObj;
	private GameObject m_GameIDEditButtonLabelObj;
	
	private GameObject m_AdMobOptionObj;
	private GameObject m_AdMobBGSpriteObj;
	private GameObject m_AdMobTitleLabelObj;
	private GameObject m_AdMobContentsBGSpriteObj;
	private GameObject m_AdMobContentsLabelObj;
	private GameObject m_AdMobShowBtnObj;
	private GameObject m_AdMobShowBtnLabelObj;

	//UIComponents
	private UILabel m_GameIDEditButtonLabel;
	
	private UISprite m_AdMobBGSprite;
	private UILabel m_AdMobTitleLabel;
	private UISprite m_AdMobContentsBGSprite;
	private UILabel m_AdMobContentsLabel;
	private UILabel m_AdMobShowBtnLabel;

	protected override void FindGameObjects()
	{
		// Runs before the lookups below, which read m_GameIDButtonParentObj from the base class.
		// Each Find path must exist in the prefab; otherwise Transform.Find returns null and the
		// .gameObject access throws.
		base.FindGameObjects();
		
		m_GameIDEditButtonObj = m_GameIDButtonParentObj.transform.Find("Edit").gameObject;
		m_GameIDEditButtonLabelObj = m_GameIDEditButtonObj.transform.Find("LabelOffset/BtnLabel").gameObject;
		
		// The AdMob block is looked up under this component's own transform, not under the game ID
		// parent.
		m_AdMobOptionObj = this.transform.Find("AdMob").gameObject;
		m_AdMobBGSpriteObj = m_AdMobOptionObj.transform.Find("BGSprite").gameObject;
		m_AdMobTitleLabelObj = m_AdMobOptionObj.transform.Find("Title/LabelOffset/TitleLabel").gameObject;
		m_AdMobContentsBGSpriteObj = m_AdMobOptionObj.transform.Find("Contents/BGSprite").gameObject;
		m_AdMobContentsLabelObj = m_AdMobOptionObj.transform.Find("Contents/LabelOffset/ContentsLabel").gameObject;
		m_AdMobShowBtnObj = m_AdMobOptionObj.transform.Find("ShowBtn").gameObject;
		m_AdMobShowBtnLabelObj = m_AdMobShowBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

		//UIComponents
		m_GameIDEditButtonLabel = m_GameIDEditButtonLabelObj.GetComponent<UILabel>();
		
		m_AdMobBGSprite = m_AdMobBGSpriteObj.GetComponent<UISprite>();
		m_AdMobTitleLabel = m_AdMobTitleLabelObj.GetComponent<UILabel>();
		m_AdMobContentsBGSprite = m_AdMobContentsBGSpriteObj.GetComponent<UISprite>();
		m_AdMobContentsLabel = m_AdMobContentsLabelObj.GetComponent<UILabel>();
		m_AdMobShowBtnLabel = m_AdMobShowBtnLabelObj.GetComponent<UILabel>();
	}

	protected override void InitScripts()
	{
		base.InitScripts();
		
		// The string must match the private method name OnGameIDEditBtnClick below, since nothing
		// else in this class calls that method.
		GL.Inst.InstallButtonMsg(m_GameIDEditButtonObj, this.gameObject, "OnGameIDEditBtnClick");
		
		GL.Inst.InstallButtonMsg(m_AdMobShowBtnObj, this.gameObject, "OnAdMobShowClick");
	}

	protected override void DoStretch (float stretchWidth)
	{
		// Each width is stretchWidth minus a fixed inset. For a stretchWidth of 1000, the
		// background gets 970, the contents background 620 and the contents label 590.
		GL.Inst.StretchUIWidget (m_AdMobBGSprite, stretchWidth - 30f);
		GL.Inst.StretchUIWidget (m_AdMobContentsBGSprite, stretchWidth - 380f);
		GL.Inst.StretchUIWidget (m_AdMobContentsLabel, stretchWidth - 410f);
		
		// Only x is replaced, so the button keeps its y and z. With stretchWidth 1000 it sits at x
		// = 887.
		Vector3 descPosition = m_AdMobShowBtnObj.transform.localPosition;
		descPosition.x = stretchWidth - 113f;
		m_AdMobShowBtnObj.transform.localPosition = descPosition;	
	}

	protected override void SetUIData()
	{
		m_GameIDTitleLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptGameID);
		m_GameIDEditButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptEditGameIDInfo);
		m_GameIDLogoutButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptGameLogout);
		
		m_AdMobTitleLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptAdMob);
		m_AdMobShowBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptAdMob);
		
		// The title and button labels above share the OptAdMob string; only the body text comes
		// from the message table.
		m_AdMobContentsLabel.text = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.ShowGoogleAdMobMessage);
		
		// Called last, after this class has filled its own labels.
		base.SetUIData();
	}
	
	/// <summary>
	/// isGuestLogin here is local and differs from AccountMgr.IsGuestLogin; it is true for None,
	/// GuestID or BrirevanID logins and decides whether the create button shows and the logout
	/// button shifts.
	/// </summary>
	protected override void SetUpdateUIData()
	{
		bool isGuestLogin;
		// This Vector2 is assigned to a Vector3 localPosition, so z becomes 0. Guest-style logins
		// shift the logout button 62.5 units along x; all other cases put it at the origin.
		Vector2 buttonMovePosition = new Vector2(62.5f, 0);
		
		switch(GL.Inst.Platform)
		{
		case RuntimePlatform.Android:
			if(GL.Inst.IsGooglePlaySupport)
			{
				isGuestLogin = (GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.None) ||
					(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.GuestID) ||
						(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.BrirevanID);
			}
			else
			{
				isGuestLogin = (GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.None) ||
					(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.GuestID) ||
						(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.BrirevanID);
			}
			break;
		case RuntimePlatform.IPhonePlayer:
			isGuestLogin = (GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.None) ||
				(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.GuestID) ||
					(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.BrirevanID);
			break;
		case RuntimePlatform.WindowsEditor:
		case RuntimePlatform.WindowsPlayer:
			// In a Facebook Gameroom session the value is false, so the create button is hidden
			// and the logout button stays at the origin.
			if(GL.Inst.IsFBGameroom)
			{
				//페북게임룸으로 들어왔을때는 항상 게스트 로그인만 가능하도록 한다.
				isGuestLogin = false;
			}
			else
			{
				isGuestLogin = (GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.None) ||
					(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.GuestID) ||
						(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.BrirevanID);
			}
			break;
		// On an unlisted platform the flag falls back to false after a warning, giving the same
		// layout as the Gameroom case.
		default:
			GL.Inst.DebugLogWarning("GameOptionProfileUI::SetUpdateUIData Undefined platform : " + GL.Inst.Platform);
			isGuestLogin = false;
			break;
		}
		
		// Uses AccountMgr.IsGuestLogin, not the local flag. The label shows the localized Guest
		// text for guests and the login ID otherwise.
		m_GameIDContentsLabel.text = (GL.Inst.AccountMgr.IsGuestLogin == true) ? GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Guest) : GL.Inst.AccountMgr.LoginID;
		m_GameIDCreateButtonObj.SetActive(isGuestLogin);
		m_GameIDLogoutButtonObj.transform.localPosition = (isGuestLogin == true) ? buttonMovePosition : Vector2.zero;

		// Only BrirevanID accounts carry an editable ID and password, so only they get the Edit
		// button.
		m_GameIDEditButtonObj.SetActive(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.BrirevanID);
		// The logout button is hidden in Facebook Gameroom, regardless of the position set above.
		m_GameIDLogoutButtonObj.SetActive(GL.Inst.IsFBGameroom == false);
		m_GameIDLeaveButtonObj.SetActive(true);
		
		// The AdMob section is shown only when the session is neither Kakao nor Facebook Gameroom.
		m_AdMobOptionObj.SetActive (GL.Inst.IsKakao == false && GL.Inst.IsFBGameroom == false);
	}

	/// <summary>
	/// BrirevanID accounts must re-enter their password before removal; other login types go
	/// straight to validation.
	/// </summary>
	protected override void GameIDLeaveConfirmCallBack(bool ok)
	{
		// A false answer closes the flow with no further action.
		if(ok == true)
		{
			if(GL.Inst.AccountMgr.LoginType == GLEnum.LoginType.BrirevanID)
			{
				ShowInputPasswordPopup(GameIDLeavePasswordCallBack);
			}
			else
			{
				GameLeaveValidateCheck();
			}
		}
	}
	
	/// <summary>
	/// Both the leave path and the edit path use this prompt. Length limits come from
	/// m_ManageInfoData, and the caller's callback receives the OK flag and the typed text.
	/// </summary>
	private void ShowInputPasswordPopup(System.Action<bool, string> callBack)
	{
		InputPopup inputPopup = GL.Inst.PopupMgr.ShowPopup<InputPopup>();
		inputPopup.InputTitle = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptPW);
		inputPopup.MinCharCount = m_ManageInfoData.MinCharPassword;
		inputPopup.MaxCharCount = m_ManageInfoData.MaxCharPassword;
		inputPopup.FilterText = string.Empty;
		inputPopup.DefaultValue = string.Empty;
		inputPopup.IsPassword = true;
		inputPopup.InputEndingCallBack = callBack;
	}

	private void GameIDLeavePasswordCallBack(bool inputOK, string inputString)
	{
		if(inputOK == true)
		{
			// String.Equals is an exact, case-sensitive match against the stored password. Only a
			// match continues to GameLeaveLastCheck. A mismatch shows an instant message, and a
			// cancelled prompt does nothing.
			if(m_ConfigData.LoginPW.Equals(inputString) == true)
			{
				GameLeaveLastCheck();
			}
			else
			{
				//로그인 패스워드가 일치하지 않습니다.\n다시 입력해 주세요.
				GL.Inst.ShowInstantMessage(GLEnum.MessageStringType.LoginNOPW);
			}
		}
	}
	
	/// <summary>
	/// The edit flow must pass the same password check as leaving before GameIDPopup opens.
	/// </summary>
	private void OnGameIDEditBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		ShowInputPasswordPopup(GameIDChangePasswordCallBack);
	}
	
	private void GameIDChangePasswordCallBack(bool inputOK, string inputString)
	{
		if(inputOK == true)
		{
			if(m_ConfigData.LoginPW.Equals(inputString) == true)
			{
				GameIDPopup gameIDPopup = GL.Inst.PopupMgr.ShowPopup<GameIDPopup>();
				// Failure leaves everything unchanged. On success the new password is saved and
				// the profile UI is refreshed before the alert appears.
				gameIDPopup.CreateEndingCallBack = delegate(bool isSuccess, string id, string pw, string email) 
				{
					if(isSuccess == true)
					{
						// Saving the new password here means the next password prompt compares
						// against it instead of the old one.
						m_ConfigData.LoginPW = pw;
						SetUpdateUIData();
						
						//계정정보 변경에 성공하셨습니다.
						//게임에 설정된 계정정보는 7일마다 변경가능합니다.
						GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.ChangeGameIDInfoSuccessTitle, GLEnum.MessageStringType.ChangeGameIDInfoSuccessMessage);
					}
				};
			}
			else
			{
				//로그인 패스워드가 일치하지 않습니다.\n다시 입력해 주세요.
				GL.Inst.ShowInstantMessage(GLEnum.MessageStringType.LoginNOPW);
			}
		}
	}
	
	private void OnAdMobShowClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

		// Plays the click sound, then asks the ad manager for an interstitial ad.
		GL.Inst.GoogleADMgr.ShowInterstitialAd ();
	}
}
