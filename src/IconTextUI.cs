using UnityEngine;

/// <summary>
/// A label with an optional icon and a text after the icon. SetData takes { text },
/// { text, GLEnum.PopupIconType } or { text, GLEnum.PopupIconType, text after the icon }.
/// </summary>
public class IconTextUI : MonoBehaviour
{
	public Vector3 m_IconDefSize = Vector3.one;

	public void SetData(object[] data)
	{
		GetComponent<UILabel>().text = (string)data[0];

		GameObject iconObj = transform.Find("IconSprite").gameObject;
		iconObj.SetActive(data.Length > 1);
		if (data.Length > 1)
		{
			iconObj.GetComponent<UISprite>().spriteName = "PopupIcon_" + data[1];
			iconObj.transform.localScale = m_IconDefSize;
		}

		transform.Find("SubLabel").GetComponent<UILabel>().text = (data.Length > 2) ? (string)data[2] : string.Empty;
	}
}
