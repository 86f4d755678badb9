using UnityEngine;

/// <summary>
/// Popup in the common frame with tabs. The frame data is set once loading is complete, so a tab
/// chosen before loading can be applied from SetCommonFrameUIData.
/// </summary>
public abstract class TabbedFramePopupBase : PopupBase
{
	protected PopupCommonFrameUI m_CommonFrameUI;

	public override void LoadPopup()
	{
		base.LoadPopup();
		SetCommonFrameUIData();
	}

	protected override void FindGameObjects()
	{
		base.FindGameObjects();

		GameObject frameObj = m_PopupPanelObj.transform.Find("CommonFrameUI").gameObject;
		m_CommonFrameUI = frameObj.AddComponent<PopupCommonFrameUI>();
		m_CommonFrameUI.m_TabBtnClickCallBack = OnTabBtnClick;
		GL.Inst.InstallButtonEvent(frameObj.transform.Find("CloseBtn").gameObject, this, "ClosePopup");
	}

	protected abstract void SetCommonFrameUIData();

	protected abstract void OnTabBtnClick(int index);
}
