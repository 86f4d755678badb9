/*
 * Keeps enum-keyed string tables that subclasses fill through the protected dictionaries. Each
 * public lookup passes its table and key to one of two GetString helpers. The two-key helper first
 * finds the inner table for the popup type, then the string for the tab index, and gives null if
 * either level is missing. Random tips sit in a plain list, and one is picked uniformly, with an
 * empty string when the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// String tables by enum key, shared by the built-in and the server string sources. A missing
/// entry gives null.
/// </summary>
public class LocalStringBase : ILocalString
{
	protected Dictionary<GLEnum.KingdomActionType, string>                 m_KingdomActionNameDict = new Dictionary<GLEnum.KingdomActionType, string>();
	protected Dictionary<GLEnum.PopupType, string>                         m_PopupTitleDict        = new Dictionary<GLEnum.PopupType, string>();
	/// <summary>
	/// Two-level table: popup type, then tab index. A popup type needs its own inner dictionary
	/// before any of its tabs can resolve.
	/// </summary>
	protected Dictionary<GLEnum.PopupType, Dictionary<int, string>>        m_PopupTabTitleDict     = new Dictionary<GLEnum.PopupType, Dictionary<int, string>>();
	protected Dictionary<GLEnum.PopupType, Dictionary<int, string>>        m_PopupTipStringDict    = new Dictionary<GLEnum.PopupType, Dictionary<int, string>>();
	protected Dictionary<GLEnum.ButtonStringType, string>                  m_ButtonStringDict      = new Dictionary<GLEnum.ButtonStringType, string>();
	protected Dictionary<GLEnum.MessageStringType, string>                 m_MessageStringDict     = new Dictionary<GLEnum.MessageStringType, string>();
	/// <summary>
	/// Not keyed, so duplicates are kept: a tip added twice is picked twice as often.
	/// </summary>
	protected List<string>                                                 m_RandomTipList         = new List<string>();

	public string GetKingdomActionName(GLEnum.KingdomActionType actionType)
	{
		return GetString(m_KingdomActionNameDict, actionType);
	}

	public string GetPopupTitle(GLEnum.PopupType popupType)
	{
		return GetString(m_PopupTitleDict, popupType);
	}

	public string GetPopupTabTitle(GLEnum.PopupType popupType, int tabType)
	{
		return GetString(m_PopupTabTitleDict, popupType, tabType);
	}

	public string GetPopupTipString(GLEnum.PopupType popupType, int tabType)
	{
		return GetString(m_PopupTipStringDict, popupType, tabType);
	}

	public string GetButtonString(GLEnum.ButtonStringType btnStrType)
	{
		return GetString(m_ButtonStringDict, btnStrType);
	}

	public string GetMessageString(GLEnum.MessageStringType msgStrType)
	{
		return GetString(m_MessageStringDict, msgStrType);
	}

	public void AddRandomTipString(string tip)
	{
		m_RandomTipList.Add(tip);
	}

	public string GetRandomTipString()
	{
		// Random.Range with int bounds excludes the maximum, so with 3 tips it yields 0, 1 or 2.
		// The Count check avoids indexing an empty list.
		return (m_RandomTipList.Count == 0) ? string.Empty : m_RandomTipList[Random.Range(0, m_RandomTipList.Count)];
	}

	/// <summary>
	/// Virtual so a subclass can change how a lookup resolves. TryGetValue sets str to null on a
	/// miss, so a missing key gives null rather than an exception.
	/// </summary>
	protected virtual string GetString<T>(Dictionary<T, string> dataDict, T key)
	{
		string str = null;
		dataDict.TryGetValue(key, out str);
		return str;
	}

	protected virtual string GetString<T>(Dictionary<T, Dictionary<int, string>> dataDict, T key, int index)
	{
		string str = null;
		Dictionary<int, string> multiDataDict = null;
		// The index lookup only runs once the popup type has an inner table. For example, a popup
		// type that is present but has no tab 2 still returns null for tab 2.
		if (dataDict.TryGetValue(key, out multiDataDict))
		{
			multiDataDict.TryGetValue(index, out str);
		}
		return str;
	}
}
