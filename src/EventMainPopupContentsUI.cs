/*
 * Builds the scrollable event list inside the event main popup and keeps its countdown labels
 * current. Start caches the data singletons, resolves child objects by fixed transform paths,
 * writes the earthquake and diamond-double countdown labels, and clones a hidden template row once
 * per event. Each clone gets a nested EventItemUI that, on its own Awake, resolves its children,
 * shows the sub-block matching its event type and fills in its per-row countdown. Both levels
 * attach a SimpleTimer with a 1.0 interval whose callback rewrites the labels, and keep it only
 * while some countdown is still positive. UpdateUIData rebuilds the rows and depends on fields
 * that Start sets first.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EventMainPopupContentsUI : MonoBehaviour 
{
    /// <summary>
    /// Popup that owns this contents UI; it is handed on to every row so the row buttons can refer
    /// back to it.
    /// </summary>
    public EventMainPopup m_EventMainPopup;
    /// <summary>
    /// Main popup panel, read in FindGameObjects to place the event panel's depth directly above
    /// it.
    /// </summary>
    public UIPanel m_EventMainPanel;

    //Object : 
    private GameObject m_EarthquakeLabelObj;
    /// <summary>
    /// Template row and its background sprite: the row is cloned once per event, and the sprite's
    /// collider and scale give the row spacing.
    /// </summary>
    private GameObject m_DiaEventLabelObj;
    private GameObject m_EventPanelObj;
    private GameObject m_EventItemSrcObj;
    private GameObject m_EventItemBSSriteObj;

    //UI
    private UILabel m_EarthquakeLabel;
    private UILabel m_DiaEventLabel;
    private UIPanel m_EventPanel;
    private BoxCollider m_EventItemBoxCollider;
    private UIScrollView m_EventScrollView;

    //Class : 
    private EventData m_EventCodeData;
    private TerritoryData m_TerritoryData;
    private UserInfoData m_UserInfoData;
    /// <summary>
    /// Countdown timer for the two header labels; it stays null while both countdowns have run out.
    /// </summary>
    private SimpleTimer m_Timer;

    #region MainLogic
    /// <summary>
    /// Data references are cached before FindGameObjects and SetUIData, because SetUIData and the
    /// rows built from it read them.
    /// </summary>
    void Start() 
    {
        m_EventCodeData = DM.Inst.EventData;
        m_TerritoryData = DM.Inst.UserInfoData.CurrTerritoryData;
        m_UserInfoData = DM.Inst.UserInfoData;

        FindGameObjects();
        InitScripts();
        SetUIData();
    }

    /// <summary>
    /// Rebuilds the rows from the current event data without touching the header timer; it relies
    /// on the fields that Start assigns.
    /// </summary>
    public void UpdateUIData()
    {
        SetEventList();
    }
    #endregion

    #region FindGameObjects
    private void FindGameObjects()
    {
        //Object : 
        m_EarthquakeLabelObj = this.transform.Find("Anchor_MM/Offset/Anchor_L/CountDownUI/LabelOffset/EarthquakeLabel").gameObject;
        m_DiaEventLabelObj = this.transform.Find("Anchor_MM/Offset/Anchor_L/CountDownUI/LabelOffset/DiaEventLabel").gameObject;
        m_EventPanelObj = this.transform.Find("Anchor_MM/Offset/Anchor_L/EventPanel").gameObject;
        m_EventItemSrcObj = m_EventPanelObj.transform.Find("EventItemUI").gameObject;
        m_EventItemBSSriteObj = m_EventItemSrcObj.transform.Find("BGSprite").gameObject;

        //UI : 
        m_EarthquakeLabel = m_EarthquakeLabelObj.GetComponent<UILabel>();
        m_DiaEventLabel = m_DiaEventLabelObj.GetComponent<UILabel>();
        m_EventItemBoxCollider = m_EventItemBSSriteObj.GetComponent<BoxCollider>();
        m_EventPanel = m_EventPanelObj.GetComponent<UIPanel>();
        m_EventScrollView = m_EventPanelObj.GetComponent<UIScrollView>();

        //Etc : 
        m_EventPanel.depth = m_EventMainPanel.depth + 1;
        // The template is hidden so it never appears as a row; the clones are switched on one by
        // one in SetEventList.
        m_EventItemSrcObj.SetActive(false);
    }
    #endregion

    #region InitScripts
    private void InitScripts()
    {
    }
    #endregion

    #region SetData
    private void SetUIData()
    {
        m_EarthquakeLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventNextEarthquake); 
        m_DiaEventLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventNextDiaDouble);

        // Overwrites the plain labels just set with label text plus the remaining time, then
        // decides whether a timer is needed to keep that time ticking.
        SetUpdateUIData();
        SetTimer();
        SetEventList();
    }
    #endregion

    #region LabelSetData
    private void SetUpdateUIData()
    {
        // Earthquake countdown comes from the user's KingdomCrackStartTime, and the diamond-double
        // countdown from the current territory's DoubleEventFlagResetStartTime.
        TimeSpan buildRemainTime = GL.Inst.TimeMgr.GetRemainTime(m_UserInfoData.KingdomCrackStartTime);
        m_EarthquakeLabel.text = string.Format("{0} {1}", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventNextEarthquake), StringUtil.GetBuildTimeString(buildRemainTime));

        TimeSpan buildRemainTimeDia = GL.Inst.TimeMgr.GetRemainTime(m_TerritoryData.DoubleEventFlagResetStartTime);
        m_DiaEventLabel.text = string.Format("{0} {1}", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventNextDiaDouble), StringUtil.GetBuildTimeString(buildRemainTimeDia));
    }
    #endregion

    #region SetTimer
    /// <summary>
    /// Called only from SetUIData, so whether the header timer exists is decided once, when the
    /// popup starts; the timer itself only repeats SetUpdateUIData.
    /// </summary>
    private void SetTimer()
    {
        TimeSpan buildRemainTimeEQ = GL.Inst.TimeMgr.GetRemainTime(m_UserInfoData.KingdomCrackStartTime);
        TimeSpan buildRemainTimeDia = GL.Inst.TimeMgr.GetRemainTime(m_TerritoryData.DoubleEventFlagResetStartTime);

        // One running countdown is enough to keep the timer, since both labels are refreshed by
        // the same callback.
        if (buildRemainTimeEQ.TotalSeconds > 0 || buildRemainTimeDia.TotalSeconds > 0)
        {
            // The null check keeps a second SimpleTimer from being added to the same GameObject.
            if (m_Timer == null)
            {
                m_Timer = this.gameObject.AddComponent<SimpleTimer>();
                m_Timer.m_Interval = 1.0f;
                m_Timer.m_IgnoreTimeScale = false;
                m_Timer.m_CallBack = SetUpdateUIData;
            }
        }
        else
        {
            // With both countdowns at zero or below, the timer component is removed and the field
            // cleared so a later call can add a new one.
            if (m_Timer != null)
            {
                Destroy(m_Timer);
                m_Timer = null;
            }
        }
    }
    #endregion

    #region EventListUI
    private void SetEventList()
    {
        // Runs on every rebuild, including calls from UpdateUIData, before any new row is placed
        // under the template's parent.
        GL.Inst.DestroyChildren(m_EventItemSrcObj.transform.parent);

        GameObject eventItemObj = null;
        EventItemUI eventItemUI = null;
        Vector3 beginPos = Vector3.zero;

        List<EventData.Event> eventList = m_EventCodeData.GetEventDataList();
        // Row pitch is the collider height scaled by the sprite's Y scale; for a scale of 1 and a
        // collider height of 120, rows sit 120 units apart.
        float itemHeight = m_EventItemBSSriteObj.transform.localScale.y * m_EventItemBoxCollider.size.y;

        for (int i = 0; i < eventList.Count; i++)
        {
            eventItemObj = GameObject.Instantiate(m_EventItemSrcObj) as GameObject;
            eventItemObj.transform.parent = m_EventItemSrcObj.transform.parent;
            // The clone stays inactive while EventItemUI is added, so Unity defers that
            // component's Awake until after the five fields below are assigned.
            eventItemObj.SetActive(false);

            // Each row starts from the template's position and steps down by i row heights; with a
            // height of 120, row 0 sits at the template's Y and row 2 sits 240 below it.
            beginPos = m_EventItemSrcObj.transform.localPosition;
            beginPos.y -= itemHeight * i;
            eventItemObj.transform.localPosition = beginPos; 
            eventItemObj.transform.localScale = Vector3.one;
                
            eventItemUI = eventItemObj.AddComponent<EventItemUI>();
            eventItemUI.m_EventMainPopup = m_EventMainPopup;
            eventItemUI.m_EventCodeData = m_EventCodeData;
            eventItemUI.m_EventData = eventList[i];
            eventItemUI.m_UserInfoData = m_UserInfoData;
            eventItemUI.m_TerritoryData = m_TerritoryData;

            // Activation now triggers EventItemUI.Awake, which reads the data just assigned.
            eventItemObj.SetActive(true);
        }

        // Resets the scroll view once all rows exist, so the list starts at its beginning rather
        // than at the old offset.
        m_EventScrollView.ResetPosition();
    }
    #endregion

    #region Classs - EventItemUI
    /// <summary>
    /// One row of the event list; the owner sets its public data fields before the row's GameObject
    /// is activated, and Awake builds the whole row from them.
    /// </summary>
    private class EventItemUI : MonoBehaviour
    {
        /// <summary>
        /// Set by SetEventList before activation; Awake reads these, so they must not be null when
        /// the row is switched on.
        /// </summary>
        public EventMainPopup m_EventMainPopup;
        public EventData m_EventCodeData;
        public EventData.Event m_EventData;
        public TerritoryData m_TerritoryData;
        public UserInfoData m_UserInfoData;

        //Object : 
        private GameObject m_ProfileParentObj;
        private GameObject m_ProfileUIObj;
        private GameObject m_ContentsObj;
        private GameObject m_InfoLabelObj;

        private GameObject m_WeekInfoObj;
        private GameObject m_WeekInfoLabelObj;
        private GameObject m_WeekInfoIconSpriteObj;
        private GameObject m_WeekInfoIcon2SpriteObj;

        private GameObject m_DiaDoubleObj;
        private GameObject m_DiaDoubleLabelObj;

        private GameObject m_SubInfoObj;
        private GameObject m_SubInfoIconSpriteObj;
        private GameObject m_SubInfoLabelObj;

        private GameObject m_InfoBtnObj;
        private GameObject m_InfoBtnLabelObj;

        //UI :
        private UILabel m_InfoLabel;

        private UILabel m_WeekInfoLabel;
        private UISprite m_WeekInfoIconSprite;
        private UISprite m_WeekInfoIcon2Sprite;

        private UILabel m_DiaDoubleLabel;

        private UILabel m_SubInfoLabel;
        private UILabel m_InfoBtnLabel;
        private UISprite m_SubInfoIconSprite;

        //Class : 
        private PopupCommonEventItemProfileUI m_ProfileUI;
        /// <summary>
        /// Per-row countdown timer, used only for Purchase and TimeLimit events that still have
        /// time left.
        /// </summary>
        private SimpleTimer m_Timer;

        #region MainLogic
        /// <summary>
        /// Order matters: FindGameObjects loads the profile UI object that InitScripts then sets
        /// up, and SetUIData needs the labels and sprites resolved first.
        /// </summary>
        void Awake()
        {
            FindGameObjects();
            InitScripts();
            SetUIData();
        }
        #endregion

        #region FindGameObjects
        void FindGameObjects()
        {
            m_ProfileParentObj = this.transform.Find("ProfileUI").gameObject;
            // Profile UI object is created under the ProfileUI child by GL.Inst and set up in
            // InitScripts.
            m_ProfileUIObj = GL.Inst.LoadCommonEventProfileUI(m_ProfileParentObj);

            m_ContentsObj = this.transform.Find("Contents").gameObject; 

            m_InfoLabelObj = m_ContentsObj.transform.Find("Info/LabelOffset/InfoLabel").gameObject;
            
            m_WeekInfoObj = m_ContentsObj.transform.Find("WeekInfo").gameObject;
            m_WeekInfoLabelObj = m_WeekInfoObj.transform.Find("LabelOffset/InfoLabel").gameObject;
            m_WeekInfoIconSpriteObj = m_WeekInfoObj.transform.Find("IconUI/IconSprite").gameObject;
            m_WeekInfoIcon2SpriteObj = m_WeekInfoObj.transform.Find("IconUI/Icon2Sprite").gameObject;

            m_DiaDoubleObj = m_ContentsObj.transform.Find("DiaDoubleInfo").gameObject;
            m_DiaDoubleLabelObj = m_DiaDoubleObj.transform.Find("LabelOffset/InfoLabel").gameObject;

            m_SubInfoObj = m_ContentsObj.transform.Find("SubInfo").gameObject;
            m_SubInfoIconSpriteObj = m_SubInfoObj.transform.Find("IconSprite").gameObject;
            m_SubInfoLabelObj = m_SubInfoObj.transform.Find("LabelOffset/InfoLabel").gameObject;

            m_InfoBtnObj = m_ContentsObj.transform.Find("ButtonUI/InfoBtn").gameObject;
            m_InfoBtnLabelObj = m_InfoBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

            m_InfoLabel = m_InfoLabelObj.GetComponent<UILabel>();
            m_WeekInfoLabel = m_WeekInfoLabelObj.GetComponent<UILabel>();
            m_DiaDoubleLabel = m_DiaDoubleLabelObj.GetComponent<UILabel>();
            m_SubInfoLabel = m_SubInfoLabelObj.GetComponent<UILabel>();
            m_InfoBtnLabel = m_InfoBtnLabelObj.GetComponent<UILabel>();

            m_SubInfoIconSprite = m_SubInfoIconSpriteObj.GetComponent<UISprite>();
            m_WeekInfoIconSprite = m_WeekInfoIconSpriteObj.GetComponent<UISprite>();
            m_WeekInfoIcon2Sprite = m_WeekInfoIcon2SpriteObj.GetComponent<UISprite>();

            // The sub-info icon takes its sprites from the event profile atlas, so the
            // IconSpriteName set in SetUIData is looked up there.
            m_SubInfoIconSprite.atlas = GL.Inst.LoadResMgrEventProfileAtlas();
        }
        #endregion

        #region InitScripts
        void InitScripts()
        {
            // The profile object is briefly deactivated so any Awake on the added component runs
            // only after m_EventData has been assigned.
            m_ProfileUIObj.SetActive(false);
            m_ProfileUI = m_ProfileUIObj.AddComponent<PopupCommonEventItemProfileUI>();
            m_ProfileUI.m_EventData = m_EventData;
            m_ProfileUIObj.SetActive(true);

            // The button is wired by method name, so this string must keep matching the
            // OnInfoBtnClick method below.
            GL.Inst.InstallButtonEvent(m_InfoBtnObj, this.gameObject, "OnInfoBtnClick");
        }
        #endregion

        #region SetData
        void SetUIData()
        {
            m_InfoLabel.text = m_EventData.Description;
            // The default button label is EventDetail; only the Purchase case below replaces it
            // with EventGo.
            m_InfoBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventDetail); 

            // Exactly one of the week, diamond-double and sub-info blocks is shown per event type,
            // and the default case hides all three.
            switch (m_EventData.EventType)
            {
                case GLEnum.EventType.Weekly:
                    {
                        m_WeekInfoObj.SetActive(true);
                        m_DiaDoubleObj.SetActive(false);
                        m_SubInfoObj.SetActive(false);

                        m_WeekInfoLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventRunning); 
                        SetWeekEventUI();
                    }
                    break;
                case GLEnum.EventType.Purchase:
                    {
                        m_WeekInfoObj.SetActive(false);
                        m_DiaDoubleObj.SetActive(true);
                        m_SubInfoObj.SetActive(false);

                        m_InfoBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventGo); 
                    }
                    break;
                case GLEnum.EventType.TimeLimit:
                    {
                        m_WeekInfoObj.SetActive(false);
                        m_DiaDoubleObj.SetActive(false);
                        m_SubInfoObj.SetActive(true);

                        // The icon is hidden when the event has a null or empty IconSpriteName,
                        // leaving only the time text visible.
                        m_SubInfoIconSpriteObj.SetActive(!string.IsNullOrEmpty(m_EventData.IconSpriteName));
                        m_SubInfoIconSprite.spriteName = m_EventData.IconSpriteName;
                    }
                    break;
                default:
                    {
                        m_WeekInfoObj.SetActive(false);
                        m_DiaDoubleObj.SetActive(false);
                        m_SubInfoObj.SetActive(false);
                    }
                    break;
            }

            // Fills in the time text once right away, then SetTimer decides whether it keeps being
            // refreshed every interval.
            SetUpdateUIData();
            SetTimer();
        }

        /// <summary>
        /// Timer callback; only Purchase and TimeLimit rows carry countdown text, and Weekly rows
        /// keep their fixed EventRunning label.
        /// </summary>
        void SetUpdateUIData()
        {
            switch (m_EventData.EventType)
            {
                case GLEnum.EventType.Purchase:
                    {
                        m_DiaDoubleLabel.text = GetTimeInfo();
                    }
                    break;
                case GLEnum.EventType.TimeLimit:
                    {
                        m_SubInfoLabel.text = GetTimeInfo();
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }
        #endregion

        #region SetTimer
        private void SetTimer()
        {
            bool isTimerUse = false;

            // Decides whether this row needs a running timer; Weekly and all other types never get
            // one.
            switch (m_EventData.EventType)
            {
                case GLEnum.EventType.Purchase:
                    {
                        // Purchase rows share the territory's diamond-double reset time with the
                        // header label, so both run out together.
                        TimeSpan remainTime = GL.Inst.TimeMgr.GetRemainTime(m_TerritoryData.DoubleEventFlagResetStartTime);

                        if (remainTime.TotalSeconds > 0)
                        {
                            isTimerUse = true;
                        }
                    }
                    break;
                case GLEnum.EventType.TimeLimit:
                    {
                        TimeSpan remainTimeStart = GL.Inst.TimeMgr.GetEventRemainTime(m_EventData.StartTime, m_EventData.DurationTime);
                        DateTime dateTimeStr = GL.Inst.TimeMgr.GetEventCompleteTime(m_EventData.StartTime, m_EventData.DurationTime);
                        TimeSpan remainTimeEnd = GL.Inst.TimeMgr.GetEventRemainTime(dateTimeStr, m_EventData.DurationTime);

                        // A TimeLimit row keeps ticking while the event has yet to start, or while
                        // its end is still ahead and DurationTime is zero or more.
                        if (remainTimeStart.TotalSeconds > 0 || (remainTimeEnd.TotalSeconds > 0 && m_EventData.DurationTime >= 0))
                        {
                            isTimerUse = true;
                        }
                    }
                    break;
                default:
                    {
                    }
                    break;
            }

            if (isTimerUse)
            {
                if (m_Timer == null)
                {
                    m_Timer = this.gameObject.AddComponent<SimpleTimer>();
                    m_Timer.m_Interval = 1.0f;
                    m_Timer.m_IgnoreTimeScale = false;
                    m_Timer.m_CallBack = SetUpdateUIData;
                }
            }
            else
            {
                if (m_Timer != null)
                {
                    Destroy(m_Timer);
                    m_Timer = null;
                }
            }
        }
        #endregion

        #region GetTimeString
        /// <summary>
        /// Builds the row's time text; Purchase always shows EventEnd plus the remaining reset
        /// time, while TimeLimit picks one of several phases.
        /// </summary>
        private string GetTimeInfo()
        {
            switch (m_EventData.EventType)
            {
                case GLEnum.EventType.Purchase:
                    {
                        TimeSpan remainTime = GL.Inst.TimeMgr.GetRemainTime(m_TerritoryData.DoubleEventFlagResetStartTime);

                        return string.Format("{0} {1}", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventEnd), StringUtil.GetBuildTimeString(remainTime));

                    }
                case GLEnum.EventType.TimeLimit:
                    {
                        // A DurationTime of -1 gives no time text at all, so the sub-info label
                        // stays empty.
                        if (m_EventData.DurationTime == -1)
                        {
                            return string.Empty;
                        }

                        TimeSpan remainTimeStart = GL.Inst.TimeMgr.GetEventRemainTime(m_EventData.StartTime, m_EventData.DurationTime);
                        DateTime dateTimeStr = GL.Inst.TimeMgr.GetEventCompleteTime(m_EventData.StartTime, m_EventData.DurationTime);
                        TimeSpan remainTimeEnd = GL.Inst.TimeMgr.GetEventRemainTime(dateTimeStr, m_EventData.DurationTime);

                        // Phases are checked in order: before the start shows EventStart plus the
                        // time to start (for example, 30 minutes ahead gives EventStart followed
                        // by StringUtil's rendering of 30 minutes); while running, EventEnd plus
                        // the time left; once over with DurationTime 0 or more, EventFinish;
                        // anything else, an empty string.
                        if (remainTimeStart.TotalSeconds > 0)
                        {
                            return string.Format("{0} {1}", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventStart), StringUtil.GetBuildTimeString(remainTimeStart));
                        }
                        else if (remainTimeEnd.TotalSeconds > 0)
                        {
                            return string.Format("{0} {1}", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventEnd), StringUtil.GetBuildTimeString(remainTimeEnd));
                        }
                        else if (m_EventData.DurationTime >= 0)
                        {
                            return GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.EventFinish);
                        }
                        return string.Empty;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
        #endregion

        #region SetWeekEventUI
        /// <summary>
        /// Only the first two icon names are used: index 0 goes to the first sprite and index 1 to
        /// the second, and any more are ignored. With fewer than two names, the unset sprites keep
        /// whatever name the prefab gave them.
        /// </summary>
        private void SetWeekEventUI()
        {
            List<string> spriteName = m_EventCodeData.GetActiveWeeklyEventIconName();

            for (int i = 0; i < spriteName.Count; ++i)
            {
                if (i == 0)
                {
                    m_WeekInfoIconSprite.spriteName = spriteName[i];
                }
                else if (i == 1)
                {
                    m_WeekInfoIcon2Sprite.spriteName = spriteName[i];
                }
            }
        }
        #endregion

        #region ButtonEvent
        /// <summary>
        /// Plays the button sound first, then opens the destination for the event type: the weekly
        /// event popup, the shop on its Cash tab, or the event's URLScheme for TimeLimit and any
        /// other type.
        /// </summary>
        void OnInfoBtnClick()
        {
            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

            switch (m_EventData.EventType)
            {
                case GLEnum.EventType.Weekly:
                    {
                        WeekEventPopup weekEventPopup = GL.Inst.PopupMgr.ShowPopup<WeekEventPopup>();
                    }
                    break;
                case GLEnum.EventType.Purchase:
                    {
                        ShopItemListPopup shopItemListPopup = GL.Inst.PopupMgr.ShowPopup<ShopItemListPopup>();
                        shopItemListPopup.ActiveTab = GLEnum.ShopItemTabType.Cash;
                    }
                    break;
                case GLEnum.EventType.TimeLimit:
                    {
                        GL.Inst.OpenCustomURL(m_EventData.URLScheme);
                    }
                    break;
                default:
                    {
                        GL.Inst.OpenCustomURL(m_EventData.URLScheme);
                    }
                    break;
            }
        }
        #endregion
    }
    #endregion
}
