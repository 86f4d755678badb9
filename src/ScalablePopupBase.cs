using UnityEngine;

/// <summary>
/// Popup whose background plane is stretched to m_PopupWidth x m_PopupHeight when it loads.
/// </summary>
public class ScalablePopupBase : PopupBase
{
	protected float    m_PopupWidth  = 0f;
	protected float    m_PopupHeight = 0f;
	protected UISprite m_PopupBGPlaneSprite;

	protected override void FindGameObjects()
	{
		base.FindGameObjects();
		Transform bgPlane = m_PopupPanelObj.transform.Find("BGPlane");
		if (bgPlane != null)
			m_PopupBGPlaneSprite = bgPlane.GetComponent<UISprite>();
	}

	protected override void InitScripts()
	{
		base.InitScripts();
		if (m_PopupBGPlaneSprite != null && m_PopupWidth > 0f && m_PopupHeight > 0f)
			GL.Inst.StretchUIWidget(m_PopupBGPlaneSprite, m_PopupWidth, m_PopupHeight);
	}
}
