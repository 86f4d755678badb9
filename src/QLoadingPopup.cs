using UnityEngine;

/// <summary>
/// Quick loading popup: its panel shows only after DelayTime seconds.
/// </summary>
public class QLoadingPopup : PopupBase
{
	private float m_DelayTime = 0f;

	public float DelayTime
	{
		get { return m_DelayTime; }
		set { m_DelayTime = value; }
	}

	public override void LateLoadPopup()
	{
		m_PopupPanelObj.SetActive(m_DelayTime <= 0f);
		base.LateLoadPopup();
	}

	void Update()
	{
		if (m_LoadPopupComplete && m_DelayTime > 0f)
		{
			m_DelayTime -= Time.deltaTime;
			m_PopupPanelObj.SetActive(m_DelayTime <= 0f);
		}
	}
}
