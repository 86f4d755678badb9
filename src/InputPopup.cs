using UnityEngine;
using System;

/// <summary>
/// Asks for one line of text. OK accepts it only when its length is within MinCharCount and
/// MaxCharCount and it holds none of the FilterText characters; the callback gets (true, text) for
/// OK and (false, "") for cancel, after the popup has closed.
/// </summary>
public class InputPopup : PopupBase
{
	public string               InputTitle          { get; set; }
	public int                  MinCharCount        { get; set; }
	public int                  MaxCharCount        { get; set; }
	public string               FilterText          { get; set; }
	public string               DefaultValue        { get; set; }
	public bool                 IsPassword          { get; set; }
	public Action<bool, string> InputEndingCallBack { get; set; }

	private UIInput m_Input;

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", InputTitle);
		SetLabel("OkBtn/Label", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OK));
		SetLabel("CancelBtn/Label", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Cancel));

		m_Input = m_PopupPanelObj.transform.Find("Input").GetComponent<UIInput>();
		m_Input.value = DefaultValue ?? string.Empty;
		m_Input.characterLimit = MaxCharCount;
		m_Input.inputType = IsPassword ? UIInput.InputType.Password : UIInput.InputType.Standard;

		InstallButton("OkBtn", "OnOkBtnClick");
		InstallButton("CancelBtn", "OnCancelBtnClick");
	}

	void OnOkBtnClick()
	{
		string text = m_Input.value;
		if (text.Length < MinCharCount || text.Length > MaxCharCount)
		{
			GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidInputTitle,
				GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.InputCharLengthMessage, MinCharCount, MaxCharCount));
			return;
		}
		if (!string.IsNullOrEmpty(FilterText) && text.IndexOfAny(FilterText.ToCharArray()) >= 0)
		{
			GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidInputFilterTitle, GLEnum.MessageStringType.InvalidInputFilterMessage);
			return;
		}
		Close(true, text);
	}

	void OnCancelBtnClick()
	{
		Close(false, string.Empty);
	}

	private void Close(bool ok, string text)
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

		ClosePopup();

		if (InputEndingCallBack != null)
		{
			InputEndingCallBack(ok, text);
		}
	}
}
