/*
 * Sets up a share popup whose title and contents depend on a share type and accompanying data.
 * FindGameObjects instantiates the popup prefab under the game UI root, attaches a
 * FacebookSharePopupContentsUI and copies the share type and data fields into it, so callers must
 * set those fields before it runs. InitScripts then picks a localized title from the share type,
 * falling back to FBShareDefault. DestroyPopup runs the optional close callback once before the
 * base teardown.
 */
using UnityEngine;

public class FacebookSharePopup : ScalablePopupBase 
{
    /// <summary>
    /// Set by the caller before loading; this value picks the title in InitScripts and is copied
    /// into the contents UI in FindGameObjects.
    /// </summary>
    public GLEnum.FacebookShareType m_FBShareType;
    public System.Object m_SubData;
    /// <summary>
    /// Number shown in some titles: the hero count for CollectHero, and the zero-based chapter for
    /// MainQuest, which is displayed plus one.
    /// </summary>
    public long m_SubLongData;
    public ManageInfoData.FacebookBoastData m_FacebookBoastData;

    #region UIDefine
    private GameObject m_ContentsUIObj;
    private GameObject m_TitleLabelObj;
    private FacebookSharePopupContentsUI m_ContentsUI;
    private UILabel m_TitleLabel;
    #endregion

    #region Delegate
    /// <summary>
    /// Optional close callback, invoked from DestroyPopup.
    /// </summary>
    private System.Action m_FacebookSharePopupCallBack;
    #endregion

    #region Property
    #endregion
    
    #region Constructor
    /// <summary>
    /// Defaults are no callback and share type None, which makes InitScripts show the
    /// FBShareDefault title unless a caller sets a type.
    /// </summary>
    public FacebookSharePopup()
    {
        this.m_FacebookSharePopupCallBack = null;
        this.m_FBShareType = GLEnum.FacebookShareType.None;
    }

    public override void LoadPopup()
    {
        base.LoadPopup();
    }
    
    public override void LateLoadPopup()
    {
        base.LateLoadPopup();
    }

    public override void DestroyPopup()
    {
        // The callback is cleared after it runs, so a second DestroyPopup call does not fire it
        // again.
        if (null != this.m_FacebookSharePopupCallBack)
        {
            this.m_FacebookSharePopupCallBack();
            this.m_FacebookSharePopupCallBack = null;
        }

        base.DestroyPopup();
    }
    #endregion

    #region Delegate
    public System.Action FacebookSharePopupCallBack
    {
        get { return this.m_FacebookSharePopupCallBack; }
        set { this.m_FacebookSharePopupCallBack = value; }
    }
    #endregion

    #region FindGameObjects
    protected override void FindGameObjects()
    {
        this.m_PopupRootObj = Object.Instantiate(Resources.Load("Prefabs/Popup/FacebookSharePopup")) as GameObject;
        this.m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;
        this.m_PopupPanelObj = this.m_PopupRootObj.transform.Find("PopupPanel").gameObject;

        //UI
        this.m_ContentsUIObj    = this.m_PopupPanelObj.transform.Find("ContentsUI").gameObject;
        this.m_ContentsUI       = this.m_ContentsUIObj.AddComponent<FacebookSharePopupContentsUI>();
        this.m_ContentsUI.m_FacebookSharePopup = this;
        this.m_ContentsUI.m_PopupBGPlaneSprite = this.m_PopupBGPlaneSprite;

        // Values are read here, at FindGameObjects time; changing these popup fields afterwards
        // does not update the contents UI.
        this.m_ContentsUI.m_FBShareType = this.m_FBShareType;
        this.m_ContentsUI.m_SubData = this.m_SubData;
        this.m_ContentsUI.m_SubLongData = this.m_SubLongData;
        this.m_ContentsUI.m_FacebookBoastData = this.m_FacebookBoastData;
        
        this.m_TitleLabelObj    = this.m_ContentsUI.transform.Find("Anchor_MM/Offset/TitleUI/LabelOffset/TitleLabel").gameObject;
        this.m_TitleLabel       = m_TitleLabelObj.GetComponent<UILabel>();

        // Base setup runs last, after m_PopupRootObj and m_PopupPanelObj have been assigned here.
        base.FindGameObjects();
    }
    #endregion

    #region InitScript
    protected override void InitScripts()
    {
        string title = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.FBShareDefault);
        switch (m_FBShareType)
        {
            case GLEnum.FacebookShareType.HireHero:
                title = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.FBShareHireHero);
                break;
            case GLEnum.FacebookShareType.CollectHero:
                // The count goes in as the format argument; for example, m_SubLongData 5 fills in
                // "5".
                title = string.Format(GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.FBShareCollectHero), m_SubLongData.ToString()); break;
            case GLEnum.FacebookShareType.CreateGuild:
                title = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.FBShareCreateGuild); break;
            case GLEnum.FacebookShareType.LevelupVIP:
                title = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.FBShareVIPLevel); break;
            case GLEnum.FacebookShareType.MainQuest:
                // The chapter index is zero-based, so m_SubLongData 0 is shown as chapter "1".
                title = string.Format(GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.FBShareChapterClear), (m_SubLongData + 1).ToString()); break;
            case GLEnum.FacebookShareType.GetHeroine:
                title = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.FBShareGetHeroine); break;
        }

        this.m_TitleLabel.text = title;

        base.InitScripts();
    }
    #endregion
}
