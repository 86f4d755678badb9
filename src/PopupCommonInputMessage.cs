using UnityEngine;

/// <summary>
/// Input counterpart of UIButtonMessage: when the input on this object sends its message, the
/// target's function is called with this object.
/// </summary>
public class PopupCommonInputMessage : MonoBehaviour
{
	public enum Trigger
	{
		OnInput,
	}

	public GameObject m_Target;
	public Trigger    m_Trigger = Trigger.OnInput;
	public string     m_FunctionName;

	void OnInput(string text)
	{
		if (enabled && m_Trigger == Trigger.OnInput && !string.IsNullOrEmpty(m_FunctionName))
		{
			GameObject go = (m_Target != null) ? m_Target : gameObject;
			go.SendMessage(m_FunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}
}
