using UnityEngine;
using System;
using Facebook.Unity;

/// <summary>
/// Contents of FacebookSharePopup: the share button shares the boast's link and image on Facebook;
/// a done share asks the boast's reward, then the popup closes (a cancelled one only closes it).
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
		FB.ShareLink(new Uri(DM.Inst.ManageData.FBBoastLinkURL), photoURL: new Uri(m_FacebookBoastData.ImageURL), callback: OnShareResult);
	}

	void OnShareResult(IShareResult result)
	{
		if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
		{
			m_FacebookSharePopup.ClosePopup();
			return;
		}
		GL.Inst.HttpNetMgr.FBBoastRewardReceive(m_FacebookBoastData.FBBoastID, m_SubLongData, cbData =>
		{
			GL.Inst.CheckNTCommonCBData(cbData);
			m_FacebookSharePopup.ClosePopup();
		});
	}
}
