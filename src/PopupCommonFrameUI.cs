using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Common frame of framed popups: title, tip and, for tabbed popups, the tab buttons. Tapping tab
/// i calls m_TabBtnClickCallBack(i).
/// </summary>
public class PopupCommonFrameUI : MonoBehaviour
{
	public Action<int> m_TabBtnClickCallBack;

	private UILabel m_TitleLabel;
	private UILabel m_TipLabel;
	private int     m_TipWidth;
	private int     m_ActiveTab;
	private List<GameObject> m_TabBtnObjList = new List<GameObject>();

	void Awake()
	{
		m_TitleLabel = transform.Find("Title/LabelOffset/TitleLabel").GetComponent<UILabel>();
		m_TipLabel   = transform.Find("Tip/LabelOffset/TipLabel").GetComponent<UILabel>();
		m_TipWidth   = m_TipLabel.width;
	}

	public string Title
	{
		set { m_TitleLabel.text = value; }
	}

	public string Tip
	{
		set { m_TipLabel.text = value; }
	}

	/// <summary>
	/// Width kept free beside the tip; the tip label narrows by it.
	/// </summary>
	public float TipSpace
	{
		set { m_TipLabel.width = m_TipWidth - (int)value; }
	}

	/// <summary>
	/// Only the active tab shows its SelectSprite.
	/// </summary>
	public int ActiveTab
	{
		set
		{
			m_ActiveTab = value;
			for (int i = 0; i < m_TabBtnObjList.Count; ++i)
			{
				m_TabBtnObjList[i].transform.Find("SelectSprite").gameObject.SetActive(i == m_ActiveTab);
			}
		}
	}

	/// <summary>
	/// One tab button (TabUI/Tab0, Tab1, ...) per title.
	/// </summary>
	public string[] TabTitles
	{
		set
		{
			m_TabBtnObjList.Clear();
			for (int i = 0; i < value.Length; ++i)
			{
				GameObject tabBtnObj = transform.Find("TabUI/Tab" + i).gameObject;
				tabBtnObj.transform.Find("LabelOffset/TabLabel").GetComponent<UILabel>().text = value[i];
				GL.Inst.InstallButtonEventWithTarget(tabBtnObj, this, "OnTabBtnClick");
				m_TabBtnObjList.Add(tabBtnObj);
			}
			ActiveTab = m_ActiveTab;
		}
	}

	void OnTabBtnClick(GameObject tabBtnObj)
	{
		if (m_TabBtnClickCallBack != null)
		{
			m_TabBtnClickCallBack(m_TabBtnObjList.IndexOf(tabBtnObj));
		}
	}
}
