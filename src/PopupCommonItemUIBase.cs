using UnityEngine;

/// <summary>
/// Base of the list rows in popups. Awake finds the row's left, middle and right anchor offsets;
/// rows override FindGameObject to find their own parts under them, and Update to poll.
/// </summary>
public class PopupCommonItemUIBase : MonoBehaviour
{
	protected GameObject m_AnchorLOffsetObj;
	protected GameObject m_AnchorMOffsetObj;
	protected GameObject m_AnchorROffsetObj;

	protected virtual void Awake()
	{
		FindGameObject();
	}

	protected virtual void Update()
	{
	}

	protected virtual void FindGameObject()
	{
		m_AnchorLOffsetObj = transform.Find("Anchor_L/Offset").gameObject;
		m_AnchorMOffsetObj = transform.Find("Anchor_M/Offset").gameObject;
		m_AnchorROffsetObj = transform.Find("Anchor_R/Offset").gameObject;
	}
}
