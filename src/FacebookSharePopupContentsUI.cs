using UnityEngine;

/// <summary>
/// Contents of FacebookSharePopup: the boast image and the share button, which closes the popup.
/// </summary>
public class FacebookSharePopupContentsUI : MonoBehaviour
{
	public FacebookSharePopup                    m_FacebookSharePopup;
	public UISprite                              m_PopupBGPlaneSprite;
	public GLEnum.FacebookShareType              m_FBShareType;
	public System.Object                         m_SubData;
	public long                                  m_SubLongData;
	public ManageInfoData.FacebookBoastData      m_FacebookBoastData;

	void Start()
	{
		GameObject shareBtnObj = transform.Find("Anchor_MM/Offset/ShareBtn").gameObject;
		shareBtnObj.transform.Find("Label").GetComponent<UILabel>().text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.FBShareButton);
		GL.Inst.InstallButtonEvent(shareBtnObj, this, "OnShareBtnClick");
	}

	void OnShareBtnClick()
	{
		m_FacebookSharePopup.ClosePopup();
	}
}
