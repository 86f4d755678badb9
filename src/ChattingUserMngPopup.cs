using UnityEngine;

public class ChattingUserMngPopup : Mini2FramePopupBase {

    private const float POPUP_WIDTH = 600f;
    private const float POPUP_HEIGHT = 610f;
    public System.Action<string> m_SendPrivateMessageClick;
    public System.Action     m_PopupCloseCallBack;
    public ChattingUserData m_chattingUserData;       

    private ChattingUserMngPopupContentsUI m_ContentsUI;

    private GameObject m_ContentsUIObj;

	public ChattingUserMngPopup() {
        m_PopupCloseCallBack = null;
	}

    /// <summary>
    /// 팝업이 생성되는 시점에 호출된다.
    /// </summary>
    public override void LoadPopup()
    {
        // 기본적인 팝업의 설정을 한다.
        base.LoadPopup();
    }

    /// <summary>
    /// LoadPopup() 는 팝업이 생성될 때 한번만 호출되고, 
    /// LateLoadPopup() 는 팝업이 뜰 때마다 호출된다.
    /// </summary>
    public override void LateLoadPopup()
    {
        base.LateLoadPopup();
    }

    /// <summary>
    /// UI 가 사라질 때 호출된다.
    /// </summary>
    public override void DestroyPopup()
    {
        // The close callback runs once, then is cleared before base.DestroyPopup, so a second
        // destroy does not invoke it again.
        if(m_PopupCloseCallBack != null) {
            m_PopupCloseCallBack();
        }
        m_PopupCloseCallBack = null;
        base.DestroyPopup();
    }

    /// <summary>
    /// UI 요소들을 찾는다.
    /// </summary>
    protected override void FindGameObjects()
    {
        // 루트 오브젝트
        m_PopupRootObj = Instantiate(Resources.Load("Prefabs/Popup/ChattingUserMngPopup")) as GameObject;
        // Reparents the loaded prefab under the shared game UI root.
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;
        // 패널 오브젝트
        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;

        m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

        // 알림창 프레임 설정
        base.FindGameObjects();
    }

    /// <summary>
    /// 스크립트를 붙인다
    /// </summary>
    protected override void InitScripts()
    {
        GuildData guildData = DM.Inst.GuildData;

        m_PopupWidth = POPUP_WIDTH;
        m_PopupHeight = POPUP_HEIGHT;

        // Tapping your own name skips the invitation count and uses a fixed 490 height.
        if(DM.Inst.UserInfoData.UserID == m_chattingUserData.UserID)
        {
            // 내 닉네임을 눌렀을 때
            m_PopupHeight = 490f;
        }
        else
        {
            int listCount = 0;

            // Outside the Real kingdom type, one entry is always counted before the family check,
            // so listCount ends at 1 or 2 there.
            if(m_chattingUserData.KingdomType == GLEnum.KingdomType.Real)
            {
                // 길드 초대
                if(m_chattingUserData.GuildID < 0)
                {
                    // The guild invitation is counted when the local player has no guild, has not
                    // joined, or lacks Personnel authority. Only then does it add to listCount.
                    if(guildData.MyGuild == null || guildData.MyGuild.JoinFlag == false || guildData.IsAllowAccess(GLEnum.GuildAuthorityType.Personnel) == false)
                    {
                        listCount++;
                    }
                }

                // 가족 초대
                if(m_chattingUserData.FamilyState == 1)
                    listCount++;
            }
            else
            {
                // 속국
                listCount++;

                // 가족 초대
                if(m_chattingUserData.FamilyState == 1)
                    listCount++;
            }

            // Integer division: listCount / 2 drops the remainder, so 0 or 1 entries give 610, 2
            // or 3 give 550. Each counted pair of invitation rows takes 60 off the height.
            m_PopupHeight = POPUP_HEIGHT - (listCount / 2 * 60f);
        }

        // These fields are copied onto the contents component before base.InitScripts.
        // m_chattingUserData must already be set before this method runs, because it is read above
        // without a null check.
        m_ContentsUI = m_ContentsUIObj.AddComponent<ChattingUserMngPopupContentsUI>();
        m_ContentsUI.m_ChattingUserMngPopup = this;
        m_ContentsUI.m_chattingUserData = m_chattingUserData;
        m_ContentsUI.m_SendPrivateMessageClick = m_SendPrivateMessageClick;

        // 팝업의 프레임 설정
        base.InitScripts();
    }

    /// <summary>
    /// 최상위 공통 팝업의 UI 세팅
    /// </summary>
    protected override void SetCommonFrameUIData()
    {
        m_CommonFrameUI.Title = GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.ChattingUserMngPopup);
    }
}
