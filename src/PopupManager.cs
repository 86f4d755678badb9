using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Opens and closes popups. A popup is made at once so its caller can set its fields, and is
/// loaded on the next frame; queued popups wait until no other popup is open.
/// </summary>
public class PopupManager : MonoBehaviour
{
	private List<PopupBase>  m_PopupList  = new List<PopupBase>();
	private Queue<PopupBase> m_PopupQueue = new Queue<PopupBase>();

	public void Init()
	{
		m_PopupList.Clear();
		m_PopupQueue.Clear();
	}

	/// <summary>
	/// Open popups, oldest first.
	/// </summary>
	public List<PopupBase> PopupList
	{
		get { return m_PopupList; }
	}

	public T ShowPopup<T>() where T : PopupBase
	{
		T popup = gameObject.AddComponent<T>();
		m_PopupList.Add(popup);
		return popup;
	}

	public T EnqueuePopup<T>() where T : PopupBase
	{
		T popup = gameObject.AddComponent<T>();
		m_PopupQueue.Enqueue(popup);
		return popup;
	}

	public void ClosePopup(PopupBase popup)
	{
		m_PopupList.Remove(popup);
		popup.DestroyPopup();
	}

	void Update()
	{
		if (m_PopupList.Count == 0 && m_PopupQueue.Count > 0)
		{
			m_PopupList.Add(m_PopupQueue.Dequeue());
		}

		foreach (PopupBase popup in m_PopupList.ToArray())
		{
			if (!popup.IsLoaded)
			{
				popup.LoadPopup();
				popup.LateLoadPopup();
			}
		}
	}
}
