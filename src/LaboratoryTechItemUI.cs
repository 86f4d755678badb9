/*
 * A recycled list row for one laboratory technology that shows either its next research step or
 * its research in progress, and lets the player start, speed up, reduce or cancel that research.
 * Awake finds the child objects, attaches the profile widget, wires the buttons, sets the fixed
 * texts and then runs SetUIData once. SetUIData chooses between the idle layout
 * (SetCanResearchData) and the in-progress layout (UpdateConstructionProgress) from
 * m_ResearchData. Each frame, Update compares the cached status with the shared research data and
 * asks the contents UI to refresh rows when they differ. Button handlers check the local state,
 * then either show a popup or send an HTTP request whose callback reports the server's result
 * code.
 */
using UnityEngine;
using System;

[AddComponentMenu("Project/Popup/LaboratoryInfoPopup/LaboratoryTechItemUI")]
public class LaboratoryTechItemUI : PopupCommonItemUIBase, IRecyclerView
{
    /// <summary>
    /// Limit passed to StringUtil.GetCountString when formatting the four resource costs.
    /// </summary>
    private const long	COUNT_MAX					= 999999L;
    /// <summary>
    /// Limit passed to GetCountString for the diamond counts on the Immediate and Reduce buttons.
    /// </summary>
    private const long	COUNT_MAX_DIA 				= 999999L;
    /// <summary>
    /// Limit passed to GetCountString for the diamond count inside the reduce confirmation message.
    /// </summary>
    private const long	MAX_CONFIRM_COUNT			= 999999999L;
    
    /// <summary>
    /// Owning contents panel; Update calls its UpdateItemUIStates whenever this row sees a research
    /// status change.
    /// </summary>
    public LaboratoryInfoPopupContentsUI	m_ContentsUI		= null;
    /// <summary>
    /// Territory whose levels, resources, research queue and user info drive every cost, color and
    /// check here; it must be set before SetUIData runs.
    /// </summary>
    public TerritoryData					m_TerritoryData		= null;
    /// <summary>
    /// Technology shown by this row; UpdateItemUI replaces it, and most methods read its TechType
    /// without a null check.
    /// </summary>
    public TechnologyData					m_TechData			= null;
    /// <summary>
    /// Research entry for m_TechData in m_TerritoryData; it is null or not Building when the
    /// technology is idle. It is re-fetched in UpdateItemUI and after a start-research reply.
    /// </summary>
    public TerritoryData.TechResearchData	m_ResearchData		= null;
    
    // GameObjects - Always.
    private GameObject						m_ProfileParentObj					= null;
    private GameObject						m_ProfileUIObj						= null;
    
    private GameObject						m_BuffInfoUIObj						= null;
    private GameObject						m_BuffInfoNowLabelObj				= null;
    private GameObject						m_BuffInfoAfterLabelObj				= null;
    
    private GameObject						m_ResourceUIObj						= null;
    private GameObject						m_GoldCountLabelObj					= null;
    private GameObject						m_FoodCountLabelObj					= null;
    private GameObject						m_WoodCountLabelObj					= null;
    private GameObject						m_IronCountLabelObj					= null;
    private GameObject						m_TimeCountLabelObj					= null;
    
    private GameObject						m_DescUIObj							= null;
    private GameObject						m_DescLabelObj						= null;
    
    private GameObject						m_UnderConstUIObj					= null;
    private GameObject						m_ProgressBarObj					= null;
    private GameObject						m_ProgressTimeLabelObj				= null;
    private GameObject						m_ProgressInfoLabelObj				= null;
    
    private GameObject						m_LackBtnObj						= null;
    private GameObject						m_LackBtnLabelObj					= null;
    
    private GameObject						m_ResearchBtnObj					= null;
    private GameObject						m_ResearchLockObj					= null;
    private GameObject						m_ResearchBtnLabelObj				= null;
    
    private GameObject						m_ImmediateBtnObj					= null;
    private GameObject						m_ImmediateBtnIconSpriteObj			= null;
    private GameObject						m_ImmediateBtnLabelObj				= null;
    private GameObject						m_ImmediateBtnCountLabelObj			= null;
    private GameObject						m_ImmediateBtnFreeLabelObj			= null;
    
    private GameObject						m_ResearchEndUIObj					= null;
    private GameObject						m_ResearchEndLabelObj				= null;
    
    private GameObject						m_ReduceBtnObj						= null;
    private GameObject						m_ReduceBtnLabelObj					= null;
    private GameObject						m_ReduceBtnCountLabelObj			= null;
    
    private GameObject						m_CompleteUIObj						= null;
    private GameObject						m_CompleteBuffTitleLabelObj			= null;
    private GameObject						m_CompleteBuffDetailLabelObj		= null;
    
    private GameObject						m_CancelUIObj						= null;
    private GameObject						m_CancelBuffInfoTitleLabelObj		= null;
    private GameObject						m_CancelBuffInfoLabelObj			= null;
    private GameObject						m_CancelButtonObj					= null;
    private GameObject						m_CancelButtonLabelObj				= null;
    
    // Components - Always.
    private UILabel							m_BuffInfoNowLabel					= null;
    private UILabel							m_BuffInfoAfterLabel				= null;
    
    private UILabel							m_GoldCountLabel					= null;
    private UILabel							m_FoodCountLabel					= null;
    private UILabel							m_WoodCountLabel					= null;
    private UILabel							m_IronCountLabel					= null;
    private UILabel							m_TimeCountLabel					= null;
    
    private UILabel							m_DescLabel							= null;
    
    private UISlider						m_ProgressBar						= null;
    private UILabel							m_ProgressTimeLabel					= null;
    private UILabel							m_ProgressInfoLabel					= null;
    
    private UILabel							m_CancelBuffInfoTitleLabel			= null;
    private UILabel							m_CancelBuffInfoLabel				= null;
    private UILabel							m_CancelButtonLabel					= null;
    
    private UILabel							m_LackBtnLabel						= null;
    
    private UILabel							m_ResearchBtnLabel					= null;
    
    private UILabel							m_ImmediateBtnLabel					= null;
    private UILabel							m_ImmediateBtnCountLabel			= null;
    private UILabel							m_ImmediateBtnFreeLabel				= null;
    
    private UILabel							m_ResearchEndLabel					= null;
    
    private UILabel							m_ReduceBtnLabel					= null;
    private UILabel							m_ReduceBtnCountLabel				= null;
    
    private UILabel							m_CompleteBuffTitleLabel			= null;
    private UILabel							m_CompleteBuffDetailLabel			= null;
    
    /// <summary>
    /// Status the layout was last built for; SetUIData only ever stores Completed or Building here,
    /// and Update compares it with the live status to detect changes.
    /// </summary>
    private GLEnum.BuildingStatus			m_CurrResearchStatus				= GLEnum.BuildingStatus.None;
    
    // Script - Always.
    private PopupCommonTechProfileUI		m_ProfileUI							= null;
    
    // Datum
    private	bool							m_IsLackCondition					= false;
    /// <summary>
    /// Research time in seconds for the next level, computed by SetCanResearchData and reused by
    /// OnResearchBtnClick for the one-month check, so it reflects the most recent refresh.
    /// </summary>
    private long							m_ReqTimeCount						= 0;
    /// <summary>
    /// Entry point for the recycler: the argument is cast with as, so a value of another type gives
    /// a null m_TechData. The research entry is looked up for the new technology before the profile
    /// and the rest of the row are rebuilt.
    /// </summary>
    public void UpdateItemUI<T>(T techData) {
        m_TechData = techData as TechnologyData;
        m_ResearchData = m_TerritoryData.GetResearchData(m_TechData.TechType);

        if (m_TechData != null && m_ProfileUI != null) {
            m_ProfileUI.m_TechData = m_TechData;
            m_ProfileUI.UpdateUIData();
        }
        
        SetUIData();
    }
    
    /// <summary>
    /// Rebuilds the row for the same technology and research entry, without looking the entry up
    /// again.
    /// </summary>
    public void UpdateItemUIState(){
        SetUIData();
    }
    
    /// <summary>
    /// Cached state is reset before base.Awake so that a reused component starts clean. The order
    /// matters: InitScripts needs the objects found in FindGameObject, SetUIData needs m_ProfileUI
    /// from InitScripts, and SetInitUIData sets the fixed texts that SetUIData then only shows or
    /// hides.
    /// </summary>
    protected override void Awake()
    {
        m_CurrResearchStatus = GLEnum.BuildingStatus.None;
        m_IsLackCondition = false;
        m_ReqTimeCount = 0;

        base.Awake();

        InitScripts();
        SetInitUIData();
        SetUIData();
    }

    // Update is called once per frame
    protected override void Update()
    {
        // With no research entry, nothing here changes per frame; the row stays as SetUIData last
        // left it.
        if(m_ResearchData != null) {
            // A status change, such as research finishing, starting or being cancelled, is handed
            // to the contents panel instead of being handled here, so every row can be refreshed
            // together.
            if(m_CurrResearchStatus != m_ResearchData.ResearchStatus) {
                m_ContentsUI.UpdateItemUIStates();
            } // end if
            
            // While the cached layout is Building, the bar, time label and diamond button are
            // refreshed every frame, because the remaining seconds and so the diamond cost keep
            // falling.
            if(m_CurrResearchStatus == GLEnum.BuildingStatus.Building) {
                UpdateConstructionProgress();
            } // end if
        } // end if
    }
    
    /// <summary>
    /// Resolves every child by path under the anchor objects prepared by the base class;
    /// Transform.Find returns null for a wrong path, so renaming a child in the prefab makes
    /// .gameObject throw here.
    /// </summary>
    protected override void FindGameObject() {
        base.FindGameObject();
        // Load UI.
        m_ProfileParentObj                  = m_AnchorLOffsetObj.transform.Find("ProfileUI").gameObject;
        // The profile widget is created under ProfileUI by the shared loader rather than found,
        // and InitScripts attaches its script afterwards.
        m_ProfileUIObj                      = GL.Inst.LoadCommonTechProfileUI(m_ProfileParentObj);

        m_BuffInfoUIObj						= m_AnchorMOffsetObj.transform.Find("BuffInfoUI").gameObject;
        m_BuffInfoNowLabelObj               = m_AnchorMOffsetObj.transform.Find("BuffInfoUI/Now/LabelOffset/InfoLabel").gameObject;
        m_BuffInfoAfterLabelObj             = m_AnchorMOffsetObj.transform.Find("BuffInfoUI/After/LabelOffset/InfoLabel").gameObject;
        
        m_ResourceUIObj						= m_AnchorMOffsetObj.transform.Find("ResourceUI").gameObject;
        m_GoldCountLabelObj                 = m_AnchorMOffsetObj.transform.Find("ResourceUI/Gold/LabelOffset/CountLabel").gameObject;
        m_FoodCountLabelObj                 = m_AnchorMOffsetObj.transform.Find("ResourceUI/Food/LabelOffset/CountLabel").gameObject;
        m_WoodCountLabelObj                 = m_AnchorMOffsetObj.transform.Find("ResourceUI/Wood/LabelOffset/CountLabel").gameObject;
        m_IronCountLabelObj                 = m_AnchorMOffsetObj.transform.Find("ResourceUI/Iron/LabelOffset/CountLabel").gameObject;
        m_TimeCountLabelObj                 = m_AnchorMOffsetObj.transform.Find("ResourceUI/Time/LabelOffset/CountLabel").gameObject;
        
        // DescUI sits inside ResourceUI, so hiding ResourceUI also hides this lack-condition
        // message.
        m_DescUIObj							= m_AnchorMOffsetObj.transform.Find("ResourceUI/DescUI").gameObject;
        m_DescLabelObj                      = m_DescUIObj.transform.Find("LabelOffset/DescLabel").gameObject;
        
        m_UnderConstUIObj					= m_AnchorMOffsetObj.transform.Find("UnderConstUI").gameObject;
        m_ProgressBarObj                    = m_AnchorMOffsetObj.transform.Find("UnderConstUI/ProgressBar").gameObject;
        m_ProgressTimeLabelObj              = m_AnchorMOffsetObj.transform.Find("UnderConstUI/ProgressBar/LabelOffset/TimeLabel").gameObject;
        m_ProgressInfoLabelObj              = m_AnchorMOffsetObj.transform.Find("UnderConstUI/ProgressBar/LabelOffset/InfoLabel").gameObject;
        
        m_CancelUIObj						= m_AnchorMOffsetObj.transform.Find("CancelUI").gameObject;
        m_CancelBuffInfoTitleLabelObj       = m_CancelUIObj.transform.Find("LabelOffset/TitleLabel").gameObject;
        m_CancelBuffInfoLabelObj			= m_CancelUIObj.transform.Find("LabelOffset/InfoLabel").gameObject;
        m_CancelButtonObj                   = m_AnchorMOffsetObj.transform.Find("CancelUI/Cancel").gameObject;
        m_CancelButtonLabelObj              = m_CancelButtonObj.transform.Find("LabelOffset/BtnLabel").gameObject;
        
        m_CompleteUIObj						= m_AnchorMOffsetObj.transform.Find("CompleteUI").gameObject;
        m_CompleteBuffTitleLabelObj         = m_CompleteUIObj.transform.Find("BuffDesc/Title/LabelOffset/TitleLabel").gameObject;
        m_CompleteBuffDetailLabelObj        = m_CompleteUIObj.transform.Find("BuffDesc/Detail/LabelOffset/InfoLabel").gameObject;
        
        m_LackBtnObj                        = m_AnchorROffsetObj.transform.Find("ButtonUI/Lack").gameObject;
        m_LackBtnLabelObj                   = m_AnchorROffsetObj.transform.Find("ButtonUI/Lack/LabelOffset/BtnLabel").gameObject;
        
        m_ResearchBtnObj                    = m_AnchorROffsetObj.transform.Find("ButtonUI/Research").gameObject;
        m_ResearchLockObj					= m_AnchorROffsetObj.transform.Find("ButtonUI/Research/LockSprite").gameObject;
        m_ResearchBtnLabelObj               = m_AnchorROffsetObj.transform.Find("ButtonUI/Research/LabelOffset/BtnLabel").gameObject;
        
        m_ImmediateBtnObj                   = m_AnchorROffsetObj.transform.Find("ButtonUI/Immediate").gameObject;
        m_ImmediateBtnIconSpriteObj			= m_AnchorROffsetObj.transform.Find("ButtonUI/Immediate/IconSprite").gameObject;
        m_ImmediateBtnLabelObj              = m_AnchorROffsetObj.transform.Find("ButtonUI/Immediate/LabelOffset/BtnLabel").gameObject;
        m_ImmediateBtnCountLabelObj         = m_AnchorROffsetObj.transform.Find("ButtonUI/Immediate/LabelOffset/CountLabel").gameObject;
        m_ImmediateBtnFreeLabelObj			= m_AnchorROffsetObj.transform.Find("ButtonUI/Immediate/LabelOffset/FreeLabel").gameObject;
        
        m_ReduceBtnObj                      = m_AnchorROffsetObj.transform.Find("ButtonUI/Reduce").gameObject;
        m_ReduceBtnLabelObj                 = m_AnchorROffsetObj.transform.Find("ButtonUI/Reduce/LabelOffset/BtnLabel").gameObject;
        m_ReduceBtnCountLabelObj            = m_AnchorROffsetObj.transform.Find("ButtonUI/Reduce/LabelOffset/CountLabel").gameObject;
        
        m_ResearchEndUIObj					= m_AnchorROffsetObj.transform.Find("ResearchEndUI").gameObject;
        m_ResearchEndLabelObj               = m_ResearchEndUIObj.transform.Find("LabelUI/LabelOffset/ResearchEndLabel").gameObject;

        // Init Components.
        m_BuffInfoNowLabel                  = m_BuffInfoNowLabelObj.GetComponent<UILabel>();
        m_BuffInfoAfterLabel	            = m_BuffInfoAfterLabelObj.GetComponent<UILabel>();
        
        m_GoldCountLabel				    = m_GoldCountLabelObj.GetComponent<UILabel>();
        m_FoodCountLabel				    = m_FoodCountLabelObj.GetComponent<UILabel>();
        m_WoodCountLabel				    = m_WoodCountLabelObj.GetComponent<UILabel>();
        m_IronCountLabel				    = m_IronCountLabelObj.GetComponent<UILabel>();
        m_TimeCountLabel				    = m_TimeCountLabelObj.GetComponent<UILabel>();
        
        m_DescLabel							= m_DescLabelObj.GetComponent<UILabel>();

        // UnderConstUI
        m_ProgressBar		                = m_ProgressBarObj.GetComponent<UISlider>();
        m_ProgressTimeLabel                 = m_ProgressTimeLabelObj.GetComponent<UILabel>();
        m_ProgressInfoLabel	                = m_ProgressInfoLabelObj.GetComponent<UILabel>();

        m_LackBtnLabel                      = m_LackBtnLabelObj.GetComponent<UILabel>();

        m_ResearchBtnLabel                  = m_ResearchBtnLabelObj.GetComponent<UILabel>();

        m_ImmediateBtnLabel                 = m_ImmediateBtnLabelObj.GetComponent<UILabel>();
        m_ImmediateBtnCountLabel            = m_ImmediateBtnCountLabelObj.GetComponent<UILabel>();
		m_ImmediateBtnFreeLabel				= m_ImmediateBtnFreeLabelObj.GetComponent<UILabel>();
        
        m_ReduceBtnLabel                    = m_ReduceBtnLabelObj.GetComponent<UILabel>();
        m_ReduceBtnCountLabel               = m_ReduceBtnCountLabelObj.GetComponent<UILabel>();
        
        m_ResearchEndLabel                  = m_ResearchEndLabelObj.GetComponent<UILabel>();

        // CancelUI
        m_CancelBuffInfoTitleLabel          = m_CancelBuffInfoTitleLabelObj.GetComponent<UILabel>();
        m_CancelBuffInfoLabel		        = m_CancelBuffInfoLabelObj.GetComponent<UILabel>();
        m_CancelButtonLabel                 = m_CancelButtonLabelObj.GetComponent<UILabel>();

        m_CompleteBuffTitleLabel            = m_CompleteBuffTitleLabelObj.GetComponent<UILabel>();
        m_CompleteBuffDetailLabel	        = m_CompleteBuffDetailLabelObj.GetComponent<UILabel>();

        // Init GameObjects.
        m_ResearchLockObj.SetActive(false);
    }

	/// <summary>
	/// The profile object is deactivated before AddComponent so that, under Unity's rules for
	/// inactive objects, the new component's Awake waits until SetActive(true). By then its
	/// territory, tech data and click callback are already assigned.
	/// </summary>
	private void InitScripts(){
        m_ProfileUIObj.SetActive(false);
        m_ProfileUI = m_ProfileUIObj.AddComponent<PopupCommonTechProfileUI>();
        m_ProfileUI.m_TerritoryData = m_TerritoryData;
        m_ProfileUI.m_TechData = m_TechData;
        m_ProfileUI.m_ProfileClickCallBack = m_ProfileUI.ShowProfilePopup;
        m_ProfileUIObj.SetActive(true);
        
        // Handlers are bound by method name, so these strings must stay in step with the handler
        // methods below.
        GL.Inst.InstallButtonEvent(m_ResearchBtnObj, this, "OnResearchBtnClick");
        GL.Inst.InstallButtonEvent(m_LackBtnObj, this, "OnLackBtnClick");
        GL.Inst.InstallButtonEvent(m_ImmediateBtnObj, this, "OnImmediateBtnClick");
        GL.Inst.InstallButtonEvent(m_ReduceBtnObj, this, "OnReduceBtnClick");
        GL.Inst.InstallButtonEvent(m_CancelButtonObj, this, "OnCancelBtnClick");
	}

    /// <summary>
    /// Texts that never change for this row are set once here; SetUIData and its helpers only
    /// change the dynamic labels and which objects are visible.
    /// </summary>
    private void SetInitUIData() 
    {             
        m_ResearchBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.CanResearch);
        m_LackBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.LackCondition);
        m_ImmediateBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ImmediateResearch);
        m_ReduceBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ReducePeriod);
        
        m_DescLabel.text = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.LackResearchCondition);
        m_ResearchEndLabel.text = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.MaxLevelResearch);
        m_CompleteBuffTitleLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.TechnologyBuff);
        m_CancelButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.CancelTechResearch);
        m_CancelBuffInfoTitleLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Effect);
        m_ImmediateBtnFreeLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Free);
    }
    
    /// <summary>
    /// Every path through here hides all four action buttons first and then shows only the ones
    /// that apply. A row reused for another technology therefore never keeps a button from its
    /// previous state.
    /// </summary>
    private void SetUIData()
    {
        m_ProfileUI.UpdateUIData();

        // Any status other than Building, or no entry at all, counts as idle, and the cached
        // status is stored as Completed for all of these.
        if(m_ResearchData == null || m_ResearchData.ResearchStatus != GLEnum.BuildingStatus.Building) {        
            m_CurrResearchStatus = GLEnum.BuildingStatus.Completed;
            
            m_BuffInfoUIObj.SetActive(true);
            m_ResourceUIObj.SetActive(true);
            
            m_UnderConstUIObj.SetActive(false);
            
            m_ResearchBtnObj.SetActive(false);
            m_LackBtnObj.SetActive(false);
            m_ImmediateBtnObj.SetActive(false);
            m_ReduceBtnObj.SetActive(false);
            
            m_CompleteUIObj.SetActive(false);
            m_ResearchEndUIObj.SetActive(false);

            m_CancelUIObj.SetActive(false);
            
            SetCanResearchData();
        } else {         
            m_CurrResearchStatus = GLEnum.BuildingStatus.Building;
            
            m_BuffInfoUIObj.SetActive(false);
            m_ResourceUIObj.SetActive(false);
            
            m_UnderConstUIObj.SetActive(true);
            
            m_ResearchBtnObj.SetActive(false);
            m_LackBtnObj.SetActive(false);
            m_ImmediateBtnObj.SetActive(false);
            m_ReduceBtnObj.SetActive(false);
            
            m_CompleteUIObj.SetActive(false);
            m_ResearchEndUIObj.SetActive(false);
        
            // Progress Info Data
            m_ProgressInfoLabel.text = m_ResearchData.GetTaskDescriptionWithTitle();
            
            // Cancel Info Data
            string invalidStr = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.NullTextMark);
            int techLevel = m_TerritoryData.GetTechnologyLevel(m_TechData.TechType);
            string nowDesc = m_TechData.GetEffectDescData(techLevel);

            // Unlike the idle panel, this label also treats an empty string as missing and shows
            // the null-text mark instead.
            m_CancelBuffInfoLabel.text = string.IsNullOrEmpty(nowDesc) ? invalidStr : nowDesc;           
            
            m_CancelUIObj.SetActive(true);

            // Fills the bar and picks Immediate or Reduce right away, so the row is correct before
            // the next Update.
            UpdateConstructionProgress();
        } // end if
    }
    
    /// <summary>
    /// Builds the idle layout for going from the current level to the next one, or the maxed-out
    /// layout when no next level exists.
    /// </summary>
    private void SetCanResearchData()
    {
        string invalidStr = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.NullTextMark);
        int techLevel = m_TerritoryData.GetTechnologyLevel(m_TechData.TechType);
        int afterTechLevel = techLevel + 1;
        // A level at or above MaxLevel counts as finished; for example, with MaxLevel 10, levels
        // 10 and above take the max-level branch below.
        bool isMaxLevel = techLevel >= m_TechData.MaxLevel;
        string nowDesc = m_TechData.GetEffectDescData(techLevel);
        string afterDesc = m_TechData.GetEffectDescData(techLevel + 1);

        // Level 0 shows a not-started message instead of an effect, because nothing has been
        // researched yet. Otherwise a null description falls back to the null-text mark.
        m_BuffInfoNowLabel.text = techLevel == 0 ? GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NotStartResearch) : (nowDesc == null ? invalidStr : nowDesc);
        m_BuffInfoAfterLabel.text = afterDesc == null ? invalidStr : afterDesc;
        // The complete panel repeats the current effect; it is filled on every idle refresh but
        // only made visible at max level.
        m_CompleteBuffDetailLabel.text = nowDesc == null ? invalidStr : nowDesc;
        
        // ReqTime
        m_ReqTimeCount = isMaxLevel ? 0 : (long)System.Math.Ceiling(m_TechData.GetReqTime(afterTechLevel)*m_TerritoryData.ResearchTimeRateFromEffectValue*DM.Inst.GuildData.GetReducingResearchTimeEffectValue);
        m_TimeCountLabel.text = StringUtil.GetBuildTimeString(GL.Inst.TimeMgr.GetTimeSpan(m_ReqTimeCount));

        // At max level the costs are 0, which makes the labels show the default color; the
        // resource panel is hidden in that case anyway.
        SetGoldCount(isMaxLevel ? 0 : m_TechData.GetReqGold(afterTechLevel));
        SetFoodCount(isMaxLevel ? 0 : m_TechData.GetReqFood(afterTechLevel));
        SetWoodCount(isMaxLevel ? 0 : m_TechData.GetReqWood(afterTechLevel));
        SetIronCount(isMaxLevel ? 0 : m_TechData.GetReqIron(afterTechLevel));
        
        // Max-level layout: no research or lack buttons, no cost panel or lack message, only the
        // current buff and the research-end label.
        if(isMaxLevel) {
            m_ResearchBtnObj.SetActive(false);
            m_LackBtnObj.SetActive(false);
            
            m_DescUIObj.SetActive(false);
            m_BuffInfoUIObj.SetActive(false);
            m_ResourceUIObj.SetActive(false);
            
            m_CompleteUIObj.SetActive(true);
            m_ResearchEndUIObj.SetActive(true);
        }
        else {
            m_BuffInfoUIObj.SetActive(true);
            m_ResourceUIObj.SetActive(true);
            
            m_CompleteUIObj.SetActive(false);
            m_ResearchEndUIObj.SetActive(false);
            
            bool isOk = false;
            bool isShowException = false;
            bool isComplete = false;
            
            // The territory reports three flags: isOk decides between the research button and the
            // lack button, and isComplete decides whether the row counts as lacking prerequisites
            // rather than resources.
            m_TerritoryData.CheckCanResearchNextLevel(m_TechData, out isOk, out isShowException, out isComplete);
            // Saved for OnLackBtnClick. When conditions are met but isOk is false, the lack button
            // leads to the lack-resource popup instead.
            m_IsLackCondition = !isComplete;
            
            if(isOk){
                // An inactive technology still shows the research button, but with the lock
                // sprite; the click handler then shows an alert instead of starting research.
                bool isInactive = DM.Inst.GetTechnologyInactvie(m_TechData.TechType);
                m_ResearchBtnObj.SetActive(isOk);
                m_ResearchLockObj.SetActive(isInactive);
                
            }else{
                m_ResearchBtnObj.SetActive(isOk);
            }
            m_LackBtnObj.SetActive(!isOk);
            
            // The lack-condition message shows only while prerequisites are unmet, not when only
            // resources are short.
            m_DescUIObj.SetActive(!isComplete);
        } // end if
    }
    
    /// <summary>
    /// Reads the live research entry, so it must only run while m_ResearchData is non-null and
    /// Building; SetUIData and Update make sure of that.
    /// </summary>
    private void UpdateConstructionProgress()
    {
        m_ProgressBar.value = m_ResearchData.ProgressValue;
        m_ProgressTimeLabel.text = m_ResearchData.GetTaskRemainingTime();

        // Diamond cost to finish now, after the shared discount. For example, 120 diamonds for the
        // remaining time minus a discount of 20 gives 100.
        long requiredDiamondCount = m_TerritoryData.UserInfoData.GetRequiredDiaCount(m_ResearchData.RemainingSeconds) - DM.Inst.ManageData.DiscountReqDiaCount;

        // Above the default threshold, finishing instantly is swapped for the fixed-price Reduce
        // button. With the 100 from above and a threshold of 50, Reduce is shown; with a threshold
        // of 150, Immediate is shown.
        if(DM.Inst.ManageData.TaskSecondsRedDefaultDiaCount < requiredDiamondCount) {       
            // The Reduce button shows its own fixed diamond price, not the finish-now cost.
            m_ReduceBtnCountLabel.text = StringUtil.GetCountString(COUNT_MAX_DIA, DM.Inst.ManageData.TaskSecondsRedDiaCount);
            
            m_ImmediateBtnObj.SetActive(false);
            m_ReduceBtnObj.SetActive(true);
        } else {
            // A discount at or above the full cost gives zero or less, and the button then shows
            // the free label in place of the count and diamond icon.
            bool isFree = ( requiredDiamondCount <= 0 );
        
            m_ImmediateBtnFreeLabelObj.SetActive(isFree);
            m_ImmediateBtnCountLabelObj.SetActive(!isFree);
            m_ImmediateBtnIconSpriteObj.SetActive(!isFree);

            m_ImmediateBtnCountLabel.text = StringUtil.GetCountString(COUNT_MAX_DIA, requiredDiamondCount);

            m_ImmediateBtnObj.SetActive(true);
            m_ReduceBtnObj.SetActive(false);
        }
    }
    
    // Set Resource Datas
    private void SetGoldCount(long count)
    {
        m_GoldCountLabel.text = StringUtil.GetCountString(COUNT_MAX, count);
        m_GoldCountLabel.color = CheckResCountColor( count, m_TerritoryData.UIGoldCount );
    }
    
    private void SetFoodCount(long count)
    {
        m_FoodCountLabel.text = StringUtil.GetCountString(COUNT_MAX, count);
        m_FoodCountLabel.color = CheckResCountColor( count, m_TerritoryData.UIFoodCount );
    }
    
    private void SetWoodCount(long count)
    {
        m_WoodCountLabel.text = StringUtil.GetCountString(COUNT_MAX, count);
        m_WoodCountLabel.color = CheckResCountColor( count, m_TerritoryData.UIWoodCount );
    }
    
    private void SetIronCount(long count)
    {
        m_IronCountLabel.text = StringUtil.GetCountString(COUNT_MAX, count);
        m_IronCountLabel.color = CheckResCountColor( count, m_TerritoryData.UIIronCount );
    }  
    
    /// <summary>
    /// Returns the default color when the stock covers the need, including an equal amount: needing
    /// 500 with 500 in stock shows default, while 499 in stock shows the lack color.
    /// </summary>
    private Color CheckResCountColor(long needCount, long haveCount)
    {
        return needCount <= haveCount ? CLConst.DEFAULT_RESOURCES_COLOR : CLConst.LACK_RESOURCES_COLOR;
    }
    
    /// <summary>
    /// The lack button serves two cases, chosen by m_IsLackCondition from the last
    /// SetCanResearchData run: unmet prerequisites open the technology's profile popup, and a
    /// shortage of resources alone opens the lack-resource popup.
    /// </summary>
    private void OnLackBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
    
        // Lack Condition
        if (m_IsLackCondition)
        {
            TechProfilePopup popup = GL.Inst.PopupMgr.ShowPopup<TechProfilePopup>();
            popup.CurrentTerritoryData = m_TerritoryData;
            popup.SelectedTechnologyData = m_TechData;
        }
        // Lack Resource
        else
        {
            GL.Inst.ShowLackResourceConfirmPopup();
        }
        
    }
    
    /// <summary>
    /// Checks run in a fixed order, and each failure shows its own popup and stops: inactive
    /// technology, research line count, resources, then the one-month time. Only a row that passes
    /// them all sends the start request.
    /// </summary>
    private void OnResearchBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        
        bool isInactive = DM.Inst.GetTechnologyInactvie(m_TechData.TechType);
        
        if(isInactive) {
            GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.ResearchInactiveTitle, GLEnum.MessageStringType.ResearchInactiveMesssage);
            return;
        }
        
        int techLevel = m_TerritoryData.GetTechnologyLevel(m_TechData.TechType);
        int afterTechLevel = techLevel + 1;
        // The false argument is passed through to the territory's line-count check; when that
        // check fails, the player gets a confirmation popup about the research queue instead of a
        // request.
        if(!m_TerritoryData.CheckTechResearchingLineCount(false))
        {
            GL.Inst.ShowExceedLineCountConfirmPopup(GLEnum.MessageStringType.ExceedResearchLineConfirmTitle, GLEnum.MessageStringType.ExceedResearchLineConfirmMessage);
            return;
        }

        // This check uses the territory's GoldCount to IronCount values, while the label colors
        // use the UI counts. Any single resource below the next level's cost stops the request.
        if( m_TerritoryData.GoldCount < m_TechData.GetReqGold(afterTechLevel) || 
            m_TerritoryData.FoodCount < m_TechData.GetReqFood(afterTechLevel) ||
            m_TerritoryData.WoodCount < m_TechData.GetReqWood(afterTechLevel) ||
            m_TerritoryData.IronCount < m_TechData.GetReqIron(afterTechLevel) )
        {
            GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.LackResourcesTitle, GLEnum.MessageStringType.LackResourcesMessage);
            return;
        }
        
        // Uses the cached m_ReqTimeCount, so a very long research asks for confirmation first and
        // resumes through OnResearchOneMonthCallBack.
        if(GL.Inst.TimeMgr.IsTimeOverOneMonth(m_ReqTimeCount))
        {
            GL.Inst.ShowOverOneMonthConfirmPopup(m_TechData.Name, OnResearchOneMonthCallBack);
            return;
        }
        
        // The loading popup opened here is closed only in StartTechResearchCallBack, after its
        // common check passes.
        GL.Inst.ShowLoadingPopup();
        GL.Inst.HttpNetMgr.StartTechResearch(m_TechData.TechType, StartTechResearchCallBack);
    }
    
    /// <summary>
    /// On confirm, sends the same request as the end of OnResearchBtnClick; the earlier checks are
    /// not repeated.
    /// </summary>
    private void OnResearchOneMonthCallBack(bool ok)
    {
        if( !ok )
        {
            return;
        }
        
        GL.Inst.ShowLoadingPopup();
        GL.Inst.HttpNetMgr.StartTechResearch(m_TechData.TechType, StartTechResearchCallBack);
    }
    
    /// <summary>
    /// A positive cost after the discount asks for confirmation. A cost of zero or less skips the
    /// popup and goes straight to the confirm callback as if the player accepted.
    /// </summary>
    private void OnImmediateBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        
        // Show Confirm
        if(m_TerritoryData.UserInfoData.GetRequiredDiaCount(m_ResearchData.RemainingSeconds) - DM.Inst.ManageData.DiscountReqDiaCount > 0) {
            GL.Inst.ShowImmediateTaskConfirmPopup(m_ResearchData.RemainingSeconds, DM.Inst.ManageData.DiscountReqDiaCount, ImmediateResearchConfirmCallBack);
        } else {
            ImmediateResearchConfirmCallBack(true);
        }
    }
    
    /// <summary>
    /// The cost is worked out again from the current remaining seconds, so time passed while the
    /// popup was open can only lower it. The start time and required time are sent along with the
    /// technology type in the request.
    /// </summary>
    private void ImmediateResearchConfirmCallBack(bool ok) {
        if(!ok) {
            return;
        }
        
        if(m_TerritoryData.UserInfoData.DiamondCount < m_TerritoryData.UserInfoData.GetRequiredDiaCount(m_ResearchData.RemainingSeconds) - DM.Inst.ManageData.DiscountReqDiaCount) {
            GL.Inst.ShowLackDiamondConfirmPopup();
            return;
        }
        
        GL.Inst.ShowLoadingPopup();
        GL.Inst.HttpNetMgr.ImmediateResearch(m_TechData.TechType, m_ResearchData.ResearchStartTime, m_ResearchData.ResearchReqTime, ImmediateResearchCallBack);
    }
    
    /// <summary>
    /// Cancel always asks for confirmation first; the request is sent only from
    /// CancelResearchConfirmCallBack.
    /// </summary>
    private void OnCancelBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.CancelTechResearchTitle, GLEnum.MessageStringType.CancelTechResearchMessage, CancelResearchConfirmCallBack);
    }
    
    private void CancelResearchConfirmCallBack(bool ok)
    {
        if(!ok) {
            return;
        }
        
        GL.Inst.ShowLoadingPopup();
        GL.Inst.HttpNetMgr.CancelTechResearch(m_TechData.TechType, m_ResearchData.ResearchStartTime, m_ResearchData.ResearchReqTime, CancelResearchCallBack);
    }
    
    /// <summary>
    /// Reduction has a fixed diamond price from the shared manage data. The diamond balance is
    /// checked before the confirmation is shown, and the message has the price and reduction rate
    /// filled into its two placeholders.
    /// </summary>
    private void OnReduceBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        
        long redDiaCount = DM.Inst.ManageData.TaskSecondsRedDiaCount;
        if(m_TerritoryData.UserInfoData.DiamondCount < redDiaCount) {
            GL.Inst.ShowLackDiamondConfirmPopup();
            return;
        }
        
        string msg = string.Format(GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.ReduceResearchMessage),
                                   StringUtil.GetCountString(MAX_CONFIRM_COUNT, redDiaCount),
                                   StringUtil.GetPercentString(DM.Inst.ManageData.TaskSecondsRedRate, 0));
        GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.ReduceTitle, msg, ReduceResearchConfirmCallBack);
    }
    
    /// <summary>
    /// The reduce request carries the same research identity fields as the immediate and cancel
    /// requests; the diamond balance is not checked again here.
    /// </summary>
    private void ReduceResearchConfirmCallBack(bool ok)
    {
        if(!ok) {
            return;
        }
        
        GL.Inst.ShowLoadingPopup();
        GL.Inst.HttpNetMgr.ReduceResearch(m_TechData.TechType, m_ResearchData.ResearchStartTime, m_ResearchData.ResearchReqTime, ReduceResearchCallBack);
    }
    
    /// <summary>
    /// Only when the common check passes does this close the loading popup and read the result
    /// code; the reply is cast with as to the start-research result type.
    /// </summary>
    private void StartTechResearchCallBack(CommonCBData cbData)
    {
        if( GL.Inst.CheckNTCommonCBData(cbData) )
        {
            GL.Inst.HideLoadingPopup();
            
            StartTechResearchCBData data = cbData as StartTechResearchCBData;
            switch(data.ResearchResCode)
            {
                case StartTechResearchCBData.ResearchResult.OK:
                {
                    // The effect is anchored on the research button that started the request.
                    GL.Inst.EffectMgr.ShowCommonEffect(GLEnum.CommmonPopupEffectType.Research, m_ResearchBtnObj);

                    // Re-fetching the entry is what lets Update see the new Building status and
                    // trigger the row refresh through the contents panel.
                    m_ResearchData = m_TerritoryData.GetResearchData(m_TechData.TechType);
                    
                    // Facebook Social
                    GL.Inst.AccountMgr.SocialMgr.IncreaseMulti(data.KingdomSettleMaxCount);

                    if( DM.Inst.ConfigData.VoiceEffectOn )
                    {
                        GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, GLEnum.TerritorySceneSound.EFM_Research_01, GLEnum.TerritorySceneSound.EFM_Research_02 );
                    }
                    
                    break;
                }
                    
                case StartTechResearchCBData.ResearchResult.FAIL_NOT_ENOUGH_RES:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.LackResourcesTitle, GLEnum.MessageStringType.LackResourcesMessage);
                    break;
                }
                    
                case StartTechResearchCBData.ResearchResult.FAIL_NOT_SATISFY_COND:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.LackConditionsTitle, GLEnum.MessageStringType.LackConditionsMessage);
                    break;
                }
                    
                case StartTechResearchCBData.ResearchResult.FAIL_LINE_COUNT:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.ExceedResearchLineTitle, GLEnum.MessageStringType.ExceedResearchLineMessage);
                    break;
                }
                    
                // The server already has research for this technology, so the local entry is
                // re-fetched as in the OK case before the alert is shown.
                case StartTechResearchCBData.ResearchResult.FAI_ALREADY_EXIST_TECH:
                {
                    m_ResearchData = m_TerritoryData.GetResearchData(m_TechData.TechType);
                    
                    // Facebook Social
                    GL.Inst.AccountMgr.SocialMgr.IncreaseMulti(data.KingdomSettleMaxCount);
                    
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.AlreadyExistedTitle, GLEnum.MessageStringType.AlreadyExistedMessage);
                    break;
                }
                    
                case StartTechResearchCBData.ResearchResult.FAIL_INVALID_LEVEL:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.ExceedMaxLevelTitle, GLEnum.MessageStringType.ExceedMaxLevelMessage);
                    break;
                }
                    
                default:
                {
                    GL.Inst.ShowNoResCodeAlertPopup();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Success needs no local work: the row changes only when Update sees the research entry's
    /// status differ from the cached one.
    /// </summary>
    private void ImmediateResearchCallBack(CommonCBData cbData)
    {
        if( GL.Inst.CheckNTCommonCBData(cbData) )
        {
            GL.Inst.HideLoadingPopup();
            
            ImmediateResearchCBData data = cbData as ImmediateResearchCBData;
            switch(data.ResearchResCode)
            {
                case ImmediateResearchCBData.ResearchResult.OK:
                {
                    break;
                }
                    
                case ImmediateResearchCBData.ResearchResult.FAIL_NOT_ENOUGH_DIA:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.LackDiamondTitle, GLEnum.MessageStringType.LackDiamondMessage);
                    break;
                }
                    
                case ImmediateResearchCBData.ResearchResult.FAIL_NO_SUCH_TRAGET:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle, GLEnum.MessageStringType.InvalidTargetMessage);
                    break;
                }
                    
                default:
                {
                    GL.Inst.ShowNoResCodeAlertPopup();
                    break;
                }
            }
            
        }
    }

    /// <summary>
    /// On success nothing is redrawn here; the idle layout returns once Update notices that the
    /// shared entry is no longer Building.
    /// </summary>
    private void CancelResearchCallBack(CommonCBData cbData)
    {
        if( GL.Inst.CheckNTCommonCBData(cbData) )
        {
            GL.Inst.HideLoadingPopup();
            
            CancelTechResearchCBData data = cbData as CancelTechResearchCBData;
            switch(data.CancelResCode)
            {
                case CancelTechResearchCBData.ResearchResult.OK:
                {
                    break;
                }
                    
                case CancelTechResearchCBData.ResearchResult.FAIL_NO_SUCH_TRAGET:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle, GLEnum.MessageStringType.InvalidTargetMessage);
                    break;
                }
                    
                default:
                {
                    GL.Inst.ShowNoResCodeAlertPopup();
                    break;
                }
            }
            
        }
    }
    
    /// <summary>
    /// On success the shorter remaining time reaches the screen through the per-frame
    /// UpdateConstructionProgress, which reads the shared research entry.
    /// </summary>
    private void ReduceResearchCallBack(CommonCBData cbData)
    {
        if( GL.Inst.CheckNTCommonCBData(cbData) )
        {
            GL.Inst.HideLoadingPopup();
            
            ReduceResearchCBData data = cbData as ReduceResearchCBData;
            switch(data.ReduceResCode)
            {
                case ReduceResearchCBData.ResearchResult.OK:
                {
                    break;
                }
                    
                case ReduceResearchCBData.ResearchResult.FAIL_NOT_ENOUGH_DIA:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.LackDiamondTitle, GLEnum.MessageStringType.LackDiamondMessage);
                    break;
                }
                    
                case ReduceResearchCBData.ResearchResult.FAIL_NO_SUCH_TRAGET:
                {
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle, GLEnum.MessageStringType.InvalidTargetMessage);
                    break;
                }
                    
                default:
                {
                    GL.Inst.ShowNoResCodeAlertPopup();
                    break;
                }
            }
            
        }
    }
}
