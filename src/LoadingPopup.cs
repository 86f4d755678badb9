using UnityEngine;

/// <summary>
/// Loading popup with a message, shown while a request runs.
/// </summary>
public class LoadingPopup : PopupBase
{
	private string m_Message = string.Empty;

	public string Message
	{
		get { return m_Message; }
		set
		{
			m_Message = value;
			if (m_LoadPopupComplete)
			{
				SetLabel("MessageLabel", m_Message);
			}
		}
	}

	protected override void InitScripts()
	{
		SetLabel("MessageLabel", m_Message);
	}
}
