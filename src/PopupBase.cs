using UnityEngine;

/// <summary>
/// Base of every popup. LoadPopup runs once when the popup is first shown (FindGameObjects, then
/// InitScripts); LateLoadPopup runs each time it appears; DestroyPopup removes it.
/// </summary>
public class PopupBase : MonoBehaviour
{
	protected GameObject m_PopupRootObj;
	protected GameObject m_PopupPanelObj;
	protected UIPanel    m_PopupPanel;
	protected bool       m_LoadPopupComplete = false;

	public bool IsLoaded
	{
		get { return m_LoadPopupComplete; }
	}

	public GameObject PopupRootObj
	{
		get { return m_PopupRootObj; }
	}

	public virtual void LoadPopup()
	{
		FindGameObjects();
		InitScripts();
		m_LoadPopupComplete = true;
	}

	public virtual void LateLoadPopup()
	{
	}

	public virtual void DestroyPopup()
	{
		if (m_PopupRootObj != null)
		{
			Destroy(m_PopupRootObj);
			m_PopupRootObj = null;
		}
		Destroy(this);
	}

	public void ClosePopup()
	{
		GL.Inst.PopupMgr.ClosePopup(this);
	}

	/// <summary>
	/// Subclasses that load their own prefab set m_PopupRootObj and m_PopupPanelObj first;
	/// otherwise the prefab named after the class is loaded under the game UI root.
	/// </summary>
	protected virtual void FindGameObjects()
	{
		if (m_PopupRootObj == null)
		{
			m_PopupRootObj = Instantiate(Resources.Load("Prefabs/Popup/" + GetType().Name)) as GameObject;
			m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;
			m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
		}
		m_PopupPanel = m_PopupPanelObj.GetComponent<UIPanel>();
	}

	protected virtual void InitScripts()
	{
	}

	#region Utility
	protected UILabel SetLabel(string path, string text)
	{
		UILabel label = m_PopupPanelObj.transform.Find(path).GetComponent<UILabel>();
		label.text = text ?? string.Empty;
		return label;
	}

	protected GameObject InstallButton(string path, string functionName)
	{
		GameObject btnObj = m_PopupPanelObj.transform.Find(path).gameObject;
		GL.Inst.InstallButtonEvent(btnObj, this, functionName);
		return btnObj;
	}
	#endregion
}
