using UnityEngine;

/// <summary>
/// Scalable popup in the small common frame (title and close button); the frame data is set once
/// loading is complete.
/// </summary>
public abstract class Mini2FramePopupBase : ScalablePopupBase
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
		GL.Inst.InstallButtonEvent(frameObj.transform.Find("CloseBtn").gameObject, this, "ClosePopup");
	}

	protected abstract void SetCommonFrameUIData();
}
