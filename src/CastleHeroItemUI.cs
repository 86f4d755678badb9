/*
 * A recycled list row in a castle info popup that shows one territory hero: a profile sub-UI, a
 * tab that switches between resource and military figures, and a set of hire buttons. Data arrives
 * through UpdateItemUI, the tab methods or ResetHeroUnitData. UpdateUIData fills only the visible
 * tab's labels, then calls UpdateTimeData, which picks one of three hire states and shows the
 * matching buttons. Update polls the territory's remaining lord-hero seconds every frame,
 * attaching a SimpleTimer that refreshes the countdown while Waiting and removing it once the
 * countdown ends. The Hire button sends a network request whose callback either raises the
 * completion callback or shows an alert.
 */
using UnityEngine;

[AddComponentMenu("Project/Popup/CastleInfoPopup/CastleHeroItemUI")]
public class CastleHeroItemUI : PopupCommonItemUIBase, IRecyclerView
{
	private const long COUNT_MAX_PROP		= 99999999999;
	private const long COUNT_MAX_HP			= 9999999;
	/// <summary>
	/// Passed as the limit to StringUtil.GetCountString for every figure SetTabText writes.
	/// </summary>
	private const long COUNT_MAX_INFO		= 999999;
	
	/// <summary>
	/// Interval given to the SimpleTimer that Update attaches, so the Waiting countdown label is
	/// rewritten on each timer tick rather than every frame.
	/// </summary>
	private const float TIMELABEL_UPDATE_INTERVAL = 0.25f;
	
	private const int SKILL_SLOT_COUNT		= 4;
	
	/// <summary>
	/// UpdateTimeData derives this value: IsHiring when the row's hero is the territory's lord,
	/// Waiting when it is not and lord-hero seconds remain, and CanHire when it is not and none
	/// remain.
	/// </summary>
	public enum HireState
	{
		CanHire,
		IsHiring,
		Waiting,
	}

	// Variable Set...
	public System.Action<int> m_TabChangeCallBack;
	
	/// <summary>
	/// 0 selects the resource tab; any other value selects the military tab. OnTabBtnClick toggles
	/// it between 0 and 1.
	/// </summary>
	public int m_TabIndex = 0;
	
	/// <summary>
	/// Both data fields must be assigned before Awake, because InitScripts and SetUIData
	/// dereference them there.
	/// </summary>
	public TerritoryData m_TerritoryData;
	public TerritoryHeroData m_HeroUnitData;
	
	/// <summary>
	/// Invoked only when a hire request returns NTResultCode.SUCCESS.
	/// </summary>
	private System.Action m_CompletedHireLordHeroCallback;
	
	private GameObject m_HeroProfileParentObj;
	private GameObject m_HeroProfileUIObj;
	
	private GameObject m_TabUIObj;
	
	protected GameObject	m_TabBGSpritObj;
	private GameObject		m_ArmSectionSpriteObj;
	private GameObject		m_TabTitleLabelObj;
	
	protected GameObject	m_TabResourceUIObj;
	protected GameObject	m_TabResSpriteObj;
	private GameObject		m_TabResGoldLabelObj;
	private GameObject		m_TabResIronLabelObj;
	private GameObject		m_TabResTradeLabelObj;
	private GameObject		m_TabResFoodLabelObj;
	private GameObject		m_TabResWoodLabelObj;
	private GameObject		m_TabResEtcLabelObj;

	protected GameObject 	m_TabMilitaryUIObj;
	protected GameObject	m_TabMilSpriteObj;
	private GameObject		m_TabMilInfantryLabelObj;
	private GameObject		m_TabMilCavalryLabelObj;
	private GameObject		m_TabMilWizardryLabelObj;
	private GameObject		m_TabMilArcheryLabelObj;
	private GameObject		m_TabMilSiegeUnitLabelObj;
	private GameObject		m_TabMilEtcLabelObj;

	private GameObject		m_HireBtnObj;
	private GameObject		m_HireBtnLabelObj;
	
	private GameObject		m_HiringBtnObj;
	private GameObject		m_HiringBtnLabelObj;
	
	private GameObject		m_WaitingBtnObj;
	private GameObject		m_WaitingBtnLabelObj;
	private GameObject		m_WaitingTimeLabelObj;
	
	private GameObject		m_ArmyUnitBtnObj;
	private GameObject		m_ArmyUnitBtnLabelObj;
	
	private UILabel			m_HireBtnLabel;
	private UILabel			m_HiringBtnLabel;
	private UILabel			m_WaitingBtnLabel;
	private UILabel			m_WaitingTimeLabel;
	private UILabel			m_ArmyUnitBtnLabel;
	
	// Lable Text Comp...
	protected UILabel		m_TabTitleLabel;
	
	private IconTextUI		m_TabResGoldLabel;
	private IconTextUI		m_TabResIronLabel;
	private IconTextUI		m_TabResTradeLabel;
	private IconTextUI		m_TabResFoodLabel;
	private IconTextUI		m_TabResWoodLabel;
	private IconTextUI		m_TabResEtcLabel;
	
	private IconTextUI		m_TabMilInfantryLabel;
	private IconTextUI		m_TabMilCavalryLabel;
	private IconTextUI		m_TabMilWizardryLabel;
	private IconTextUI		m_TabMilArcheryLabel;
	private IconTextUI		m_TabMilSiegeUnitLabel;
	private IconTextUI		m_TabMilEtcLabel;
	
	private UISprite		m_ArmSectionSprite;
	
	// Variable...
	private HireState		m_CurrHireState;

	/// <summary>
	/// Non-null only while a Waiting countdown is running. Update adds it as a component and
	/// destroys it when the remaining seconds reach zero.
	/// </summary>
	private SimpleTimer m_TimeLabelUpdateTimer = null;

	private PopupCommonHeroProfileUI m_HeroProfileUI;

	public CastleHeroItemUI() : base()
	{
		// Member Reset
	}
	
	// IRecyclerView Interface
	public void UpdateItemUI<T>( T heroData )
	{
		// T is expected to be TerritoryHeroData; any other type makes the cast yield null, and
		// UpdateUIData then reads the null field.
		m_HeroUnitData = heroData as TerritoryHeroData;
		
		if( m_HeroProfileUI != null )
		{
			m_HeroProfileUI.UpdateUI(m_HeroUnitData);
		}

		UpdateUIData();
		
		UpdateTimeData();
	}
	
	/// <summary>
	/// Exposes the success hook that HireLordHeroCallBack invokes.
	/// </summary>
	public System.Action CompletedHireLordHeroCallback
	{
		get
		{
			return m_CompletedHireLordHeroCallback;
		}
		
		set
		{
			m_CompletedHireLordHeroCallback = value;
		}
	}
	// ~IRecyclerView Interface
	
	public void UpdateItemTabSection(int tabNum)
	{
		// Unlike OnTabBtnClick, this does not raise m_TabChangeCallBack, so the owner can set a
		// row's tab without the row reporting the change back.
		m_TabIndex = tabNum;
		UpdateUIData();
	}
	
	public void UpdateItemUIState()
	{
		UpdateUIData();
	}

	/// <summary>
	/// Swaps the data reference only. Neither this row nor the profile UI is redrawn, so the caller
	/// must refresh afterwards, for example through UpdateItemUIState.
	/// </summary>
	public void ResetHeroUnitData(TerritoryHeroData heroData)
	{
		m_HeroUnitData = heroData;
		if (m_HeroProfileUI != null)
			m_HeroProfileUI.m_HeroUnitData = m_HeroUnitData;
	}

	protected override void Awake()
	{
		base.Awake();
		
		// Clears the timer before the first Update, so Update's null check is the only place that
		// creates it.
		m_TimeLabelUpdateTimer = null;
		
		InitScripts();
		SetUIData();
	}
	
	protected override void Update()
	{
		// The countdown belongs to TerritoryData, not to the hero, so every row on the same
		// territory follows the same remaining seconds.
		if (m_TerritoryData.LordHeroRemainingSeconds > 0)
		{
			if (m_CurrHireState == HireState.Waiting)
			{
				// Waiting....
				if (m_TimeLabelUpdateTimer == null)
				{
					// Created only once per countdown. Later frames take the empty else branch,
					// because the timer's callback already keeps the label current. For example,
					// with 90 seconds left the label is rewritten on each timer tick until the
					// value drops to 0.
					m_TimeLabelUpdateTimer = this.gameObject.AddComponent<SimpleTimer>();
					m_TimeLabelUpdateTimer.m_Interval = TIMELABEL_UPDATE_INTERVAL;
					m_TimeLabelUpdateTimer.m_IgnoreTimeScale = false;
					m_TimeLabelUpdateTimer.m_CallBack = () => UpdateTimeData();
				}
				else
				{
					// Wait Timer Update(Timer Script)....
					// Do Nothing...
				}
			}
			else
			{
				// Hiring or CanHire....
				// Do Nothing...
			}
		}
		else
		{
			// Runs only on the first frame after the countdown reaches zero (also for a row that
			// turned Waiting too late to start its timer), because the timer is nulled and the state
			// left here. The row is refreshed once so the Waiting button gives way to the Hire button.
			if (m_TimeLabelUpdateTimer != null || m_CurrHireState == HireState.Waiting)
			{
				// Removed immediately so a new timer can be created on the next countdown, which
				// relies on the field being null.
				DestroyImmediate(m_TimeLabelUpdateTimer);
				m_TimeLabelUpdateTimer = null;
				
				// UpdateUIData already ends in UpdateTimeData, which recomputes the state from the
				// zero countdown and shows the Hire button.
				UpdateUIData();
				UpdateTimeData();
			}
			// Do Nothing...
		}
	}
	// Find TansformObj...
	protected override void FindGameObject()
	{
		// Every Find path below must exist in the prefab. Transform.Find returns null for a
		// missing child, and the following .gameObject access then throws.
		base.FindGameObject();

		// Left Offset
		m_HeroProfileParentObj			= m_AnchorLOffsetObj.transform.Find("ProfileUI").gameObject;
		// The loaded object is hidden and given a PopupCommonHeroProfileUI component in
		// InitScripts.
		m_HeroProfileUIObj				= GL.Inst.LoadCommonHeroProfileUI(m_HeroProfileParentObj);
		
		// MiddleOffset
		m_TabUIObj						= m_AnchorMOffsetObj.transform.Find("TabUI").gameObject;
		m_TabBGSpritObj					= m_TabUIObj.transform.Find("BGSprite").gameObject;
		m_TabTitleLabelObj				= m_TabUIObj.transform.Find("BaseUI/LabelOffset/TextLabel").gameObject;
		m_ArmSectionSpriteObj			= m_TabUIObj.transform.Find("BaseUI/ArmSectionSprite").gameObject;
		
		// Resource Offset
		m_TabResourceUIObj				= m_TabUIObj.transform.Find("ResourceUI").gameObject;
		m_TabResSpriteObj				= m_TabResourceUIObj.transform.Find("TabSprite").gameObject;
		m_TabResGoldLabelObj			= m_TabResourceUIObj.transform.Find("LabelOffset/GoldLabel").gameObject;
		m_TabResIronLabelObj			= m_TabResourceUIObj.transform.Find("LabelOffset/IronLabel").gameObject;
		m_TabResTradeLabelObj			= m_TabResourceUIObj.transform.Find("LabelOffset/TradeLabel").gameObject;
		m_TabResFoodLabelObj			= m_TabResourceUIObj.transform.Find("LabelOffset/FoodLabel").gameObject;
		m_TabResWoodLabelObj			= m_TabResourceUIObj.transform.Find("LabelOffset/WoodLabel").gameObject;
		m_TabResEtcLabelObj				= m_TabResourceUIObj.transform.Find("LabelOffset/EtcLabel").gameObject;
		
		// Military Offset
		m_TabMilitaryUIObj				= m_TabUIObj.transform.Find("MilitaryUI").gameObject;
		m_TabMilSpriteObj				= m_TabMilitaryUIObj.transform.Find("TabSprite").gameObject;
		m_TabMilInfantryLabelObj		= m_TabMilitaryUIObj.transform.Find("LabelOffset/InfantryLabel").gameObject;
		m_TabMilCavalryLabelObj			= m_TabMilitaryUIObj.transform.Find("LabelOffset/CavalryLabel").gameObject;
		m_TabMilWizardryLabelObj		= m_TabMilitaryUIObj.transform.Find("LabelOffset/WizardryLabel").gameObject;
		m_TabMilArcheryLabelObj			= m_TabMilitaryUIObj.transform.Find("LabelOffset/ArcheryLabel").gameObject;
		m_TabMilSiegeUnitLabelObj		= m_TabMilitaryUIObj.transform.Find("LabelOffset/SiegeUnitLabel").gameObject;
		m_TabMilEtcLabelObj				= m_TabMilitaryUIObj.transform.Find("LabelOffset/EtcLabel").gameObject;
		
		// Right Offset
		m_HireBtnObj					= m_AnchorROffsetObj.transform.Find("ButtonUI/Hire").gameObject;
		m_HireBtnLabelObj				= m_AnchorROffsetObj.transform.Find("ButtonUI/Hire/LabelOffset/BtnLabel").gameObject;
		
		m_HiringBtnObj					= m_AnchorROffsetObj.transform.Find("ButtonUI/Hiring").gameObject;
		m_HiringBtnLabelObj				= m_AnchorROffsetObj.transform.Find("ButtonUI/Hiring/LabelOffset/BtnLabel").gameObject;
		
		m_WaitingBtnObj					= m_AnchorROffsetObj.transform.Find("ButtonUI/Waiting").gameObject;
		m_WaitingBtnLabelObj			= m_AnchorROffsetObj.transform.Find("ButtonUI/Waiting/LabelOffset/BtnLabel").gameObject;
		m_WaitingTimeLabelObj			= m_AnchorROffsetObj.transform.Find("ButtonUI/Waiting/LabelOffset/TimeLabel").gameObject;
		
		m_ArmyUnitBtnObj				= m_AnchorROffsetObj.transform.Find("ButtonUI/ArmyUnit/ArmyUnit").gameObject;
		m_ArmyUnitBtnLabelObj			= m_ArmyUnitBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
		
		// Lable Comp..
		// Middle
		m_TabTitleLabel					= m_TabTitleLabelObj.GetComponent<UILabel>();

		// AddComponent adds a new IconTextUI on every call, so this setup must run only once per
		// row or the label objects collect duplicate components.
		m_TabResGoldLabel				= m_TabResGoldLabelObj.AddComponent<IconTextUI>();
		m_TabResIronLabel				= m_TabResIronLabelObj.AddComponent<IconTextUI>();
		m_TabResTradeLabel				= m_TabResTradeLabelObj.AddComponent<IconTextUI>();
		m_TabResFoodLabel				= m_TabResFoodLabelObj.AddComponent<IconTextUI>();
		m_TabResWoodLabel				= m_TabResWoodLabelObj.AddComponent<IconTextUI>();
		m_TabResEtcLabel				= m_TabResEtcLabelObj.AddComponent<IconTextUI>();

		m_TabMilInfantryLabel			= m_TabMilInfantryLabelObj.AddComponent<IconTextUI>();
		m_TabMilCavalryLabel			= m_TabMilCavalryLabelObj.AddComponent<IconTextUI>();
		m_TabMilWizardryLabel			= m_TabMilWizardryLabelObj.AddComponent<IconTextUI>();
		m_TabMilArcheryLabel			= m_TabMilArcheryLabelObj.AddComponent<IconTextUI>();
		m_TabMilSiegeUnitLabel			= m_TabMilSiegeUnitLabelObj.AddComponent<IconTextUI>();
		m_TabMilEtcLabel				= m_TabMilEtcLabelObj.AddComponent<IconTextUI>();

		// All twelve tab labels use the same 0.8 icon scale.
		m_TabResGoldLabel.m_IconDefSize		= new Vector3(0.8f, 0.8f, 0.8f);
		m_TabResIronLabel.m_IconDefSize			= new Vector3( 0.8f, 0.8f, 0.8f );
		m_TabResTradeLabel.m_IconDefSize		= new Vector3( 0.8f, 0.8f, 0.8f );
		m_TabResFoodLabel.m_IconDefSize		= new Vector3( 0.8f, 0.8f, 0.8f );
		m_TabResWoodLabel.m_IconDefSize	= new Vector3( 0.8f, 0.8f, 0.8f );
		m_TabResEtcLabel.m_IconDefSize	= new Vector3( 0.8f, 0.8f, 0.8f );

		m_TabMilInfantryLabel.m_IconDefSize			= new Vector3( 0.8f, 0.8f, 0.8f);
		m_TabMilCavalryLabel.m_IconDefSize			= new Vector3( 0.8f, 0.8f, 0.8f );
		m_TabMilWizardryLabel.m_IconDefSize		= new Vector3( 0.8f, 0.8f, 0.8f );
		m_TabMilArcheryLabel.m_IconDefSize			= new Vector3( 0.8f, 0.8f, 0.8f);
		m_TabMilSiegeUnitLabel.m_IconDefSize	= new Vector3( 0.8f, 0.8f, 0.8f );
		m_TabMilEtcLabel.m_IconDefSize		= new Vector3( 0.8f, 0.8f, 0.8f );
		
		// Right...
		m_HireBtnLabel					= m_HireBtnLabelObj.GetComponent<UILabel>();
		m_HiringBtnLabel				= m_HiringBtnLabelObj.GetComponent<UILabel>();
		m_WaitingBtnLabel				= m_WaitingBtnLabelObj.GetComponent<UILabel>();
		m_WaitingTimeLabel				= m_WaitingTimeLabelObj.GetComponent<UILabel>();
		m_ArmyUnitBtnLabel				= m_ArmyUnitBtnLabelObj.GetComponent<UILabel>();
		
		// Sprite Comp..
		m_ArmSectionSprite				= m_ArmSectionSpriteObj.GetComponent<UISprite>();
		
		// Starts with the resource panel showing. UpdateUIData sets both panels' visibility again
		// from m_TabIndex.
		m_TabMilitaryUIObj.SetActive(false);
	}
	
	private void InitScripts()
	{
		// The object is inactive while the component is added and configured. Unity defers Awake
		// on an inactive object until it is activated, so the fields below are already set when
		// that Awake runs.
		m_HeroProfileUIObj.SetActive(false);
		m_HeroProfileUI = m_HeroProfileUIObj.AddComponent<PopupCommonHeroProfileUI>();
		m_HeroProfileUI.m_TerritoryData = m_TerritoryData;
		m_HeroProfileUI.m_HeroUnitData = m_HeroUnitData;
		m_HeroProfileUI.m_HeroLevel = m_HeroUnitData.Level;
		m_HeroProfileUI.m_UserNickName = m_TerritoryData.UserInfoData.NickName;
		// A click on the profile is routed to the profile component's own ShowProfilePopup.
		m_HeroProfileUI.m_ProfileClickCallBack = 
		new System.Action<TerritoryData, HeroUnitData>(m_HeroProfileUI.ShowProfilePopup);
		m_HeroProfileUIObj.SetActive(true);
		
		// The handlers are bound by method-name strings, so renaming these private methods breaks
		// the binding. The Hiring and Waiting buttons get no handler.
		GL.Inst.InstallButtonEvent(m_TabBGSpritObj, this, "OnTabBtnClick");
		GL.Inst.InstallButtonEvent(m_ArmyUnitBtnObj, this, "OnArmyUnitBtnClick");
		GL.Inst.InstallButtonEvent(m_HireBtnObj, this, "OnHireBtnClick");
	}
	
	private void SetUIData()
	{
		// Button captions never change, so they are set once here. All state-dependent content
		// comes from UpdateUIData.
		m_HireBtnLabel.text			= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.CanLordHire);
		m_WaitingBtnLabel.text		= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.DoLordHiring);
		m_HiringBtnLabel.text		= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.IsLordHiring);
		m_ArmyUnitBtnLabel.text		= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.CastleArmyUnit);

		UpdateUIData();
	}
	
	private void SetTabText(IconTextUI textUI, GLEnum.ButtonStringType titleType, double doubleValue)
	{
		// The value is floored before the cast to long: 1234.9 shows 1234, and -0.5 shows -1. The
		// number is wrapped in NGUI colour markup that ends at [-].
		string text = string.Format("{0}   [ff9c00]{1}[-]", 
		                            GL.Inst.LocalStringMgr.GetButtonString(titleType), 
		                            StringUtil.GetCountString(COUNT_MAX_INFO, (long)System.Math.Floor(doubleValue)));

		textUI.SetData( new object[] { text } );
	}
	
	private void SetTabGapText(IconTextUI textUI, GLEnum.ButtonStringType titleType, double doubleValue)
	{
		// Exactly zero shows only the title with the Stay icon and no number. NaN matches none of
		// the three branches, so the label keeps its previous content.
		if (doubleValue == 0)
		{
			textUI.SetData( new object[] 
			                { 
				GL.Inst.LocalStringMgr.GetButtonString(titleType), 
				GLEnum.PopupIconType.Stay
			} );
			
		}
		else if (doubleValue > 0)
		{
			// The value is treated as a fraction: 0.1234 becomes Abs 0.1234 × 100 = 12.34, shown
			// as "12.34" followed by the percent symbol, in red with the Up icon.
			string gapText = string.Format("{0}{1}{2}{3}",
			                               StringUtil.NGUIColorStartSimbol(CLConst.TEXT_RED_COLOR),
			                               (System.Math.Abs(doubleValue) * 100.0f).ToString("0.00"),
			                               StringUtil.GetPercentSimbol(),
			                               StringUtil.NGUIColorEndSimbol());
			
			textUI.SetData( new object[] 
			                { 
				GL.Inst.LocalStringMgr.GetButtonString(titleType), 
				GLEnum.PopupIconType.Up, 
				gapText 
			} );
		}
		else if (doubleValue < 0)
		{
			// A negative value uses the same formatting on its absolute value: -0.05 shows "5.00"
			// in blue with the Down icon.
			string gapText = string.Format("{0}{1}{2}{3}",
			                               StringUtil.NGUIColorStartSimbol(CLConst.TEXT_BLUE_COLOR),
			                               (System.Math.Abs(doubleValue) * 100.0f).ToString("0.00"),
			                               StringUtil.GetPercentSimbol(),
			                               StringUtil.NGUIColorEndSimbol());
			
			textUI.SetData( new object[] 
			                { 
				GL.Inst.LocalStringMgr.GetButtonString(titleType), 
				GLEnum.PopupIconType.Down, 
				gapText 
			} );
		}
	}

	private void UpdateUIData()
	{
		bool isInheritanceTab = m_TabIndex == 0;
		// Decides between absolute figures for the current lord and Gap figures for every other
		// hero.
		bool isLordHero = m_TerritoryData.IsLordHero(m_HeroUnitData);
		// Only the visible panel's labels are written below. The hidden panel keeps stale text
		// until a tab change calls this method again.
		m_TabResourceUIObj.SetActive( isInheritanceTab );

		m_TabMilitaryUIObj.SetActive(!isInheritanceTab);
		
		m_TabTitleLabel.text = GL.Inst.LocalStringMgr.GetButtonString(isInheritanceTab ? 
		                       GLEnum.ButtonStringType.CastleResTitle : GLEnum.ButtonStringType.CastleMilTitle);

		// A hero with no arm section shows no section mark at all.
		if (m_HeroUnitData.SectionType	== GLEnum.ArmSectionType.None)
		{
			m_ArmSectionSpriteObj.SetActive(false);
		}
		else
		{
			m_ArmSectionSpriteObj.SetActive(true);
			
			m_ArmSectionSprite.spriteName = SNConst.GetArmMarkSpriteName(m_HeroUnitData.SectionType);
		}
		
		if (isInheritanceTab)
		{
			if (isLordHero)
			{
				// Gold, food, wood and iron use hourly figures, while trade uses a per-day figure.
				SetTabText(m_TabResGoldLabel, GLEnum.ButtonStringType.CastleResGold,
				           m_HeroUnitData.LordGoldCountPerHour);
				
				SetTabText(m_TabResFoodLabel, GLEnum.ButtonStringType.CastleResFood,
				           m_HeroUnitData.LordFoodCountPerHour);
				
				SetTabText(m_TabResWoodLabel, GLEnum.ButtonStringType.CastleResWood,
				           m_HeroUnitData.LordWoodCountPerHour);
				
				SetTabText(m_TabResIronLabel, GLEnum.ButtonStringType.CastleResIron,
				           m_HeroUnitData.LordIronCountPerHour);
				
				SetTabText(m_TabResTradeLabel, GLEnum.ButtonStringType.CastleResTrade,
				           m_HeroUnitData.LordGoodsCountPerDay);
				
				// The Etc row shows the absolute skill count in both branches, never a gap.
				SetTabText(m_TabResEtcLabel, GLEnum.ButtonStringType.CastleResEtc,
				           m_HeroUnitData.LordResourceSkillCount);
			}
			else
			{
				// Non-lord heroes show signed differences through SetTabGapText instead of totals.
				SetTabGapText(m_TabResGoldLabel, GLEnum.ButtonStringType.CastleResGold, 
				              m_HeroUnitData.GapLordGoldCountPerHour);
				
				SetTabGapText(m_TabResFoodLabel, GLEnum.ButtonStringType.CastleResFood, 
				              m_HeroUnitData.GapLordFoodCountPerHour);
				
				SetTabGapText(m_TabResWoodLabel, GLEnum.ButtonStringType.CastleResWood, 
				              m_HeroUnitData.GapLordWoodCountPerHour);
				
				SetTabGapText(m_TabResIronLabel, GLEnum.ButtonStringType.CastleResIron, 
				              m_HeroUnitData.GapLordIronCountPerHour);
				
				SetTabGapText(m_TabResTradeLabel, GLEnum.ButtonStringType.CastleResTrade, 
				              m_HeroUnitData.GapLordGoodsCountPerDay);
				
				SetTabText(m_TabResEtcLabel, GLEnum.ButtonStringType.CastleResEtc, 
				           m_HeroUnitData.LordResourceSkillCount);
			}
		}
		else // Military
		{
			if (isLordHero)
			{
				// Each military row shows the hero's attack and armor total for one arm section.
				SetTabText(m_TabMilInfantryLabel, GLEnum.ButtonStringType.CastleMilInfantry,
				           m_HeroUnitData.GetArmSectionAtkArmorTotalPoint(GLEnum.ArmSectionType.Infantry));
				
				SetTabText(m_TabMilCavalryLabel, GLEnum.ButtonStringType.CastleMilCavalry,
				           m_HeroUnitData.GetArmSectionAtkArmorTotalPoint(GLEnum.ArmSectionType.Cavalry));
				
				SetTabText(m_TabMilWizardryLabel, GLEnum.ButtonStringType.CastleMilWizardry,
				           m_HeroUnitData.GetArmSectionAtkArmorTotalPoint(GLEnum.ArmSectionType.Wizardry));

				SetTabText(m_TabMilArcheryLabel, GLEnum.ButtonStringType.CastleMilArchery,
				           m_HeroUnitData.GetArmSectionAtkArmorTotalPoint(GLEnum.ArmSectionType.Archery));

				SetTabText(m_TabMilSiegeUnitLabel, GLEnum.ButtonStringType.CastleMilSiegeUnit,
				           m_HeroUnitData.GetArmSectionAtkArmorTotalPoint(GLEnum.ArmSectionType.SiegeUnit));
				
				SetTabText(m_TabMilEtcLabel, GLEnum.ButtonStringType.CastleMilEtc,
				           m_HeroUnitData.LordMilitarySkillCount);
			}
			else
			{
				// Gap values come from the WithBaseUnit variant for each of the five sections.
				SetTabGapText(m_TabMilInfantryLabel, GLEnum.ButtonStringType.CastleMilInfantry, 
				              m_HeroUnitData.GetGapArmSectionAtkArmorTotalPointWithBaseUnit(
								  GLEnum.ArmSectionType.Infantry));
				
				SetTabGapText(m_TabMilCavalryLabel, GLEnum.ButtonStringType.CastleMilCavalry, 
				              m_HeroUnitData.GetGapArmSectionAtkArmorTotalPointWithBaseUnit(
								  GLEnum.ArmSectionType.Cavalry));
				
				SetTabGapText(m_TabMilWizardryLabel, GLEnum.ButtonStringType.CastleMilWizardry, 
				              m_HeroUnitData.GetGapArmSectionAtkArmorTotalPointWithBaseUnit(
								  GLEnum.ArmSectionType.Wizardry));
				
				SetTabGapText(m_TabMilArcheryLabel, GLEnum.ButtonStringType.CastleMilArchery, 
				              m_HeroUnitData.GetGapArmSectionAtkArmorTotalPointWithBaseUnit(
								  GLEnum.ArmSectionType.Archery));
				
				SetTabGapText(m_TabMilSiegeUnitLabel, GLEnum.ButtonStringType.CastleMilSiegeUnit, 
				              m_HeroUnitData.GetGapArmSectionAtkArmorTotalPointWithBaseUnit(
								  GLEnum.ArmSectionType.SiegeUnit));
				
				SetTabText(m_TabMilEtcLabel, GLEnum.ButtonStringType.CastleMilEtc, 
				           m_HeroUnitData.LordMilitarySkillCount);
			}
		}
		
		// Ending here means every data or tab refresh also re-derives the hire state and its
		// buttons.
		UpdateTimeData();		
	}
	
	private void UpdateTimeData()
	{
		// Example: a non-lord hero with 30 seconds remaining becomes Waiting, and with 0 or fewer
		// becomes CanHire. The lord hero is IsHiring regardless of the countdown.
		if (m_TerritoryData.IsLordHero(m_HeroUnitData))
		{
			m_CurrHireState = HireState.IsHiring;
		}
		else
		{
			m_CurrHireState = (m_TerritoryData.LordHeroRemainingSeconds <= 0) ? 
				HireState.CanHire : HireState.Waiting;
		}
		
		switch (m_CurrHireState)
		{
		case HireState.CanHire:
			m_HiringBtnObj.SetActive(false);
			m_WaitingBtnObj.SetActive(false);
			m_HireBtnObj.SetActive(true);
			
			// The army-unit button is shown only in the IsHiring state, that is, for the lord
			// hero.
			m_ArmyUnitBtnObj.SetActive(false);
			break;
			
		case HireState.Waiting:
			m_HireBtnObj.SetActive(false);
			m_HiringBtnObj.SetActive(false);
			m_WaitingBtnObj.SetActive(true);
			
			m_ArmyUnitBtnObj.SetActive(false);
              // The countdown text is written only in the Waiting state. The SimpleTimer re-enters
              // here on each tick to keep the label current.
              m_WaitingTimeLabel.text = StringUtil.GetBuildTimeString(
				GL.Inst.TimeMgr.GetTimeSpan(m_TerritoryData.LordHeroRemainingSeconds));
			break;
			
		case HireState.IsHiring:
			m_HireBtnObj.SetActive(false);
			m_WaitingBtnObj.SetActive(false);
			m_HiringBtnObj.SetActive(true);
			
			m_ArmyUnitBtnObj.SetActive(true);
			break;
		}
	}
	
	// Button Callback...
	private void OnTabBtnClick()
	{
		// Toggles 0 and 1. An index above 1 from UpdateItemTabSection, such as 5, becomes 6 and
		// then wraps to 0.
		m_TabIndex += 1;
		
		if (m_TabIndex > 1)
		{
			m_TabIndex = 0;
		}
		
		if (m_TabChangeCallBack != null)
		{
			// The owner is notified before this row redraws, with the new index already stored.
			m_TabChangeCallBack(m_TabIndex);
		}
		
		
		UpdateUIData();		
	}
	
	private void OnHireBtnClick()
	{
		// SoundMgr
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);		
		
		// Loading...
		GL.Inst.ShowLoadingPopup();
		
		// The loading popup shown above is hidden in HireLordHeroCallBack, and only when
		// CheckNTCommonCBData succeeds.
		GL.Inst.HttpNetMgr.HireLordHero(m_HeroUnitData.HiredID, HireLordHeroCallBack);
	}

	private void OnArmyUnitBtnClick()
	{
		// SoundMgr
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		
		MilitaryCorpsPopup popup; 
		// The popup is shown first and receives its territory and hero data afterwards.
		popup = GL.Inst.PopupMgr.ShowPopup<MilitaryCorpsPopup>();
		popup.CurrentTerritoryData = m_TerritoryData;
		popup.SelectedHeroData = m_HeroUnitData;
	}
	
	private void HireLordHeroCallBack(CommonCBData cbData)
	{
		if (GL.Inst.CheckNTCommonCBData(cbData) == true)
		{
			GL.Inst.HideLoadingPopup();
			
			// Assumes a successful common check always delivers a HireLordHeroCBData.
			HireLordHeroCBData data = cbData as HireLordHeroCBData;
			switch (data.HireLordResCode)
			{
			case NTResultCode.SUCCESS:
				if (m_CompletedHireLordHeroCallback != null)
				{
					// This row does not redraw itself on success; any refresh is left to the
					// owner's callback.
					m_CompletedHireLordHeroCallback();
				}
				break;
			case NTResultCode.HIRED_HERO_RECENTLY:
				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.HiringLordWaitingTitle, 
				                       GLEnum.MessageStringType.HiringLordWaitingMessage);
				break;
			case NTResultCode.ALREADY_HIRED_HERO:
				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.AlreadyHiredHeroTitle, 
				                       GLEnum.MessageStringType.AlreadyHiredHeroMessage);
				break;
			case NTResultCode.INVALID_TARGET:
				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle, 
				                       GLEnum.MessageStringType.InvalidTargetMessage, 
				                       InvalidHeroAlertCallBack );
				break;
			default:
				GL.Inst.ShowNoResCodeAlertPopup();
				break;
			}
		}
	}

	private void InvalidHeroAlertCallBack( bool ok )
	{
		// The ok flag is ignored. The only effect is that, when the territory is a shrine, the
		// current territory switches to the user's primary one.
		if( m_TerritoryData.IsShrine == true )
		{
			GL.Inst.RequestSetCurrentTerritory( m_TerritoryData.UserInfoData.PrimaryTerritoryID );
		}
	}
}
