using UnityEngine;

/// <summary>
/// Profile part of an event row: the event's picture and title. m_EventData must be set before
/// the object becomes active.
/// </summary>
public class PopupCommonEventItemProfileUI : MonoBehaviour
{
	public EventData.Event m_EventData;

	void Awake()
	{
		UISprite profileSprite = transform.Find("ProfileSprite").GetComponent<UISprite>();
		profileSprite.atlas = GL.Inst.LoadResMgrEventProfileAtlas();
		profileSprite.spriteName = m_EventData.ProfileSpriteName;

		transform.Find("LabelOffset/TitleLabel").GetComponent<UILabel>().text = m_EventData.Title;
	}
}
