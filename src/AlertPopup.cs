/*
 * Shows a popup built from properties set before it opens, and reports which button the player
 * pressed. InitScripts fills the title, message and detail labels, and falls back to the localized
 * OK and Cancel texts when no button text is given. The cancel button is shown only for the
 * confirm-style types. Either button plays the normal button sound, closes the popup and then
 * passes the choice to AlertPopupCallBack.
 */
using UnityEngine;
using System;

/// <summary>
/// Alert (OK) or confirm (OK / cancel) popup. The callback gets true for OK and false for cancel,
/// after the popup has closed.
/// </summary>
public class AlertPopup : PopupBase
{
	public enum AlertType
	{
		Alert,
		Confirm,
		AlertWithHero,
		ConfirmWithHero,
		ConfirmResourceReq,
		AlertExact,
		ConfirmExact,
		ConfirmTip,
		Banner,
	}

	public AlertType           PopupType          { get; set; }
	public string              Title              { get; set; }
	public string              Message            { get; set; }
	public string              DetailMsgText      { get; set; }
	public string              OkBtnText          { get; set; }
	public string              CancelBtnText      { get; set; }
	public string              BannerImageName    { get; set; }
	public HeroUnitData        HeroUnitData       { get; set; }
	public SpriteMessageData   SpriteMsgData      { get; set; }
	public SpriteMessageData[] SpriteMsgDataList  { get; set; }
	public Action<bool>        AlertPopupCallBack { get; set; }

	/// <summary>
	/// True for the five confirm-style types. Alert, AlertWithHero, AlertExact and Banner get only
	/// the OK button.
	/// </summary>
	private bool IsConfirm
	{
		get
		{
			return PopupType == AlertType.Confirm || PopupType == AlertType.ConfirmWithHero || PopupType == AlertType.ConfirmResourceReq
				|| PopupType == AlertType.ConfirmExact || PopupType == AlertType.ConfirmTip;
		}
	}

	protected override void InitScripts()
	{
		LocalStringManager localStringMgr = GL.Inst.LocalStringMgr;

		SetLabel("TitleLabel", Title);
		SetLabel("MessageLabel", Message);
		SetLabel("DetailMsgLabel", DetailMsgText);
		// A null or empty OkBtnText falls back to the localized OK string, so a caller sets it
		// only to replace that text.
		SetLabel("OkBtn/Label", string.IsNullOrEmpty(OkBtnText) ? localStringMgr.GetButtonString(GLEnum.ButtonStringType.OK) : OkBtnText);
		SetLabel("CancelBtn/Label", string.IsNullOrEmpty(CancelBtnText) ? localStringMgr.GetButtonString(GLEnum.ButtonStringType.Cancel) : CancelBtnText);

		InstallButton("OkBtn", "OnOkBtnClick");
		// The cancel button is wired for every type but hidden unless IsConfirm, so an alert can
		// never report false.
		InstallButton("CancelBtn", "OnCancelBtnClick").SetActive(IsConfirm);
	}

	void OnOkBtnClick()
	{
		Close(true);
	}

	void OnCancelBtnClick()
	{
		Close(false);
	}

	private void Close(bool ok)
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

		ClosePopup();

		// A null callback is allowed, and the popup then just closes.
		if (AlertPopupCallBack != null)
		{
			AlertPopupCallBack(ok);
		}
	}
}
