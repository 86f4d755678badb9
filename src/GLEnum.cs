/// <summary>
/// Declares the client's named constant sets as enums nested in one class, covering popups,
/// buttons, text keys, battle, guilds, heroes, items, kingdoms, quests, shop items and sounds; the
/// class itself declares no fields or methods. Each set is reached as GLEnum.Name and converts to
/// and from int by casting. A member with no explicit value takes the previous value plus one, so
/// declaration order is part of each value, and a member inserted anywhere but the end renumbers
/// every member after it. Most sets open with None = -1, which makes the first real member 0 and
/// therefore the zero-initialized default, while sets such as Publisher, GuildActionType and
/// WeaponType break that pattern. Many sets end in Count, which is one past the member declared
/// just before it and can size an array or bound a loop.
/// </summary>
public class GLEnum
{
	/// <summary>
	/// Normal is 0 because it follows None at -1, so a zero-initialized field of this type reads as
	/// Normal, not None; IconButton is 1.
	/// </summary>
	public enum PopButtonType
	{
		None = -1,

		Normal,
		IconButton,
	}

	/// <summary>
	/// The blank lines do not restart numbering: Admin to MarkChange take 0 to 19, Alliance to War
	/// take 20 to 28, Ranking to Change take 29 to 66, and the five elements take 67 to 71. Adding
	/// an icon anywhere before the end shifts every later value.
	/// </summary>
	public enum PopupIconType
	{
		None = -1,

		Admin,
		Authority,
		BuildingManagement,
		Contribution,
		DiplomaticManagement,
		Donate,
		Guild,
		Dismantling,
		Master,
		MasterMandate,
		MemberManager,
		NameChange,
		Withdrawal,
		HRManagement,
		Invite,
		JoinReq,
		Info,
		Bankruptcy,
		AuthorityResign,
		MarkChange,

		Alliance,
		Armistice,
		CancelPeace,
		DemandPeace,
		Dependency,
		DiplomacyHistory,
		Independence,
		RenounceAnAlliance,
		War,

		Ranking,
		Action,
		DiplomacyMaster,
		Timer,
		Date,
		TradeGold,
		Appoint,
		Dia,
		CashDia,
		VIP,
		BlockUser,
		FamilyAction,
		Up,
		Down,
		Stay,
		Hero,
		Reputation,
		GuildDonate,
		LordName,
		Point,
		FamilyReputation,
		TakenShrine,
		Research,
		AbleVil,
		AbleTerr,
		VilNotice,
		Terrname,
		KingdomAddr,
		TerrContribution,
		CastleDef,
		TerriReadyHero,
		TerriReadyArmy,
		/// <summary>
		/// The ArmMark icons run Infantry, Archery, Cavalry, Wizardry, SiegeUnit at 61 to 65. That
		/// order differs from ArmSectionType's, so adding a section value to ArmMarkInfantry picks
		/// the wrong icon: Cavalry is 1 there, but ArmMarkCavalry is 61 + 2.
		/// </summary>
		ArmMarkInfantry,
		ArmMarkArchery,
		ArmMarkCavalry,
		ArmMarkWizardry,
		ArmMarkSiegeUnit,
        Change,

		/// <summary>
		/// The elements here are ordered Water, Fire, Light, Wind, Earth. Other element sets in
		/// this class use other orders, so match elements by name, not by offset.
		/// </summary>
		Water,
		Fire,
		Light,
		Wind,
		Earth,
	}

    // Main Button SEART //

	public enum AllExplorePopupType
	{
		/// <summary>
		/// SelectHero is 0 and Commander is 1, so a zero-initialized value is SelectHero, not None.
		/// </summary>
		None = -1,

		SelectHero,
		Commander,
	}

	/// <summary>
	/// Menu buttons take 0 to 12, and Count is 13. ButtonStringType's Main_ keys repeat this list
	/// in the same order at 0 to 12, so (ButtonStringType)(int)button gives the label key for each
	/// button, and None maps to None. Count is the exception: it lands on MainEvent_Quest.
	/// </summary>
	public enum MainButtonType
	{
		None = -1,

		Territory,
		Kingdom,
		World,
		Building,
		Hero,
		Military,
		Trade,
		Shop,
		Option,
		Guild,
		Quick,
		Ranking,
		Kakao,
		Count
	}

    // Main Button END //

    // Arm Button START //

	public enum ArmATKConditionType
	{
		/// <summary>
		/// This set has two empty-looking values. None is -1 and CNone is 0, so
		/// default(ArmATKConditionType) is CNone, and a test against None does not match a
		/// zero-initialized field. LessEqual is 1 and GreaterThan is 2.
		/// </summary>
		None = -1,

		CNone,
		LessEqual,
		GreaterThan,
	};

	/// <summary>
	/// Random is 0 and therefore the zero-initialized value; Low is 1 and High is 2.
	/// </summary>
	public enum ArmATKTGPriorityType
	{
		None = -1,

		Random,
		Low,
		High,
	};

	/// <summary>
	/// There is no None member here. Critical takes -1 and Normal is pinned at 0, so
	/// default(ArmAttackType) is Normal and a stored -1 reads as Critical. Heavy, Magic and Light
	/// are set to 1, 2 and 3.
	/// </summary>
	public enum ArmAttackType
	{
		Critical = -1,
		Normal = 0,
		Heavy = 1,
		Magic = 2,
		Light = 3,
	};

	/// <summary>
	/// Territory is 0, Mercenary 1 and Monster 2, so a zero-initialized category is Territory.
	/// </summary>
	public enum ArmCategoryType
	{
		None = -1,

		Territory,
		Mercenary,
		Monster
	}

	/// <summary>
	/// There is one kind, ArmHealing at 0, so Count is 1; HeroHealingType has the same shape.
	/// </summary>
	public enum ArmHealingType
	{
		None = -1,

		ArmHealing,

		Count
	}

	/// <summary>
	/// The numbering jumps from Wizardry 3 to SiegeUnit 6, so Count is 7 although only five
	/// sections are named. An array sized by Count has slots 4 and 5 with no member, a loop from 0
	/// to Count visits those two unnamed values, and Enum.IsDefined returns false for them.
	/// </summary>
	public enum ArmSectionType
	{
		None = -1,

		Infantry,
		Cavalry,
		Archery,
		Wizardry,
		SiegeUnit = 6,

		Count
	}

	// Arm unit type ids are plain ints from the code data; this names none of them.
	public enum ArmType
	{
		None = -1
	}

	/// <summary>
	/// TerritoryUnit is 0 and InjuredUnit 1, so a zero-initialized value is TerritoryUnit.
	/// </summary>
	public enum ArmUnitDeleteType
	{
		None = -1,

		TerritoryUnit,
		InjuredUnit
	}

    // Arm Button END //

    // EnumType SEART //
	public enum BarracksInfoType
	{
		/// <summary>
		/// State is 0 and Drill 1, so Count is 2.
		/// </summary>
		None = -1,

		State,
		Drill,

		Count
	}


	/// <summary>
	/// This set has no gaps: Infantry 0, Cavalry 1, Archery 2, Archery2 3, SiegeUnit 4. The first
	/// three match ArmSectionType and BattleStrategyType, but SiegeUnit is 4 here and 6 in both of
	/// those, so a plain int cast between them turns SiegeUnit into a value with no name.
	/// </summary>
	public enum BattleArmStrategyType
	{
		None = -1,
		Infantry,
		Cavalry,
		Archery,
		Archery2,
		SiegeUnit
	};

	/// <summary>
	/// Defence is 0 and Attacker 1, the reverse of WarPosition, where Attack is 0 and Defense 1.
	/// Converting between the two by int swaps the sides.
	/// </summary>
	public enum BattleAttackFlag
	{
		None = -1,

		Defence,
		Attacker
	}

	/// <summary>
	/// The six formations take 0 (Normal) to 5 (BackAmbush) in declared order.
	/// </summary>
	public enum BattleFormation
	{
		None = -1,

		Normal,
		WideNormal,
		Surround,
		DoubleArrow,
		Arrow,
		BackAmbush
	};

	/// <summary>
	/// Draw is 0, Win 1 and Lose 2, then GreatWin to DisgracefulLose take 3 to 6. MessageImageType
	/// has BattleDraw, BattleWin and BattleLose at the same 0 to 2, but its other four battle
	/// images sit at 22 to 25. A plain cast therefore works only for the first three; GreatWin 3
	/// becomes MessageImageType.Resource.
	/// </summary>
	public enum BattleResultType
	{
		None = -1,

		Draw,
		Win,
		Lose,
		GreatWin,
		TacticalWin,
		TacticalLose,
		DisgracefulLose,
	}

	/// <summary>
	/// Two music tracks take 0 and 1, five effects take 2 to 6, and Count is 7. The digits in the
	/// names are not the values: EFM_Sound_17 is 2 and EFM_Sound_14 is 6.
	/// </summary>
	public enum BattleSceneSound
	{
		None = -1,

		BGM_VisualNovel_02,
		BGM_VisualNovel_06,

		EFM_Sound_17,
		EFM_Sound_08,
		EFM_Sound_10,
		EFM_Sound_31,
		EFM_Sound_14,

		Count
	}

	/// <summary>
	/// Infantry 0, Cavalry 1, Archery 2 and SiegeUnit 6 carry the same numbers as in
	/// ArmSectionType, which also has Wizardry at 3. Here 3 to 5 are unnamed. Commander is pinned
	/// at 99 and DominationRound at 100, well apart from the unit values.
	/// </summary>
	public enum BattleStrategyType
	{
		None = -1,
		Infantry,
		Cavalry,
		Archery,

		SiegeUnit = 6,

		Commander = 99,

		DominationRound = 100
	}

	/// <summary>
	/// Building is 0, Unit 1 and Hero 2, so a zero-initialized value is Building.
	/// </summary>
	public enum BattleUnitType
	{
		None = -1,

		Building,
		Unit,
		Hero
	}

	/// <summary>
	/// The first sixty-five members are numbered implicitly, from MakeResGoldPerHour 0 through
	/// ReducingBattleReqFood 64. From PlusBattleReqFood on, the values are explicit and sparse.
	/// Inserting a member among the implicit ones shifts every value up to 64, while the explicit
	/// block stays put. The same names recur in GuildBuffEffectType and ShopItemType with other
	/// numbers: IncreasingResGold is 20 here, 101 there and 203 in ShopItemType.
	/// </summary>
	public enum BuffEffectType
	{
		None = -1,

		MakeResGoldPerHour,
		MakeResFoodPerHour,
		MakeResWoodPerHour,
		MakeResIronPerHour,
		MakeResAllPerHour,
		ResStorageMaxCount,
		MakeTradeGoodsPerDay,
		TradeGoodsPrice,
		TradingTime,
		TerritoryHeroMaxCount,
		TempleHeroMaxCount,
		TempleHeroProbabilityCoef,
		TrainingHeroPerHour,
		TerritoryWallHitPoint,
		ReducingDrillTime,
		ReducingResearchTime,
		ReducingBuildingTime,
		ReducingDimMovementTime,
		ReducingExplorationTime,
		ReducingTradingTime,
		IncreasingResGold,
		IncreasingResFood,
		IncreasingResWood,
		IncreasingResIron,
		IncreasingResAll,
		IncreasingResStorage,
		IncreasingTradeGoods,
		IncreasingTradeGoodsPrice,
		IntelligencePoint,
		IncreasingHitPoint,
		PlusHitPoint,
		IncreasingATKPoint,
		PlusATKPoint,
		IncreasingArmorPoint,
		PlusArmorPoint,
		IncreasingLArmorPoint,
		PlusLArmorPoint,
		IncreasingHArmorPoint,
		PlusHArmorPoint,
		IncreasingMArmorPoint,
		PlusMArmorPoint,
		IncreasingMovingPoint,
		PlusMovingPoint,
		IncreasingConvoyPoint,
		PlusConvoyPoint,
		IncreasingATKTurnPoint,
		PlusATKTurnPoint,
		PlusStrength,
		PlusIntelligence,
		PlusDexterity,
		PlusCondition,
		PlusCharm,
		PlusLuck,
		IncreasingCriticalDamage,
		PlusCriticalDamage,
		IncreasingSkillDamage,
		PlusSkillDamage,
		IncreasingReducingDamage,
		PlusReducingDamage,
		IncreasingCriticalProbability,
		PlusCriticalProbability,
		IncreasingSkillProbability,
		PlusSkillProbability,
		MultipleAttack,
		ReducingBattleReqFood,

		/// <summary>
		/// Explicit values start here, leaving 65 to 68 unnamed. Later gaps are 70 to 79, 85 to 99,
		/// 103 and 104, 107 to 129, 144 to 149, 156 to 159, 166 to 199 and 204 to 299. A value cast
		/// into a gap is still legal but has no name.
		/// </summary>
		PlusBattleReqFood           = 69,
		HeroCaptureProbability      = 80,
		HeroCaptureEvasionProbability = 81,
		HeroCapturePeriod           = 82,
		HeroCaptureEvasionPeriod    = 83,
		PlusAttackGroupCount        = 84,
		SettlementMaxCount          = 100,
		ResourceVilMaxCount         = 101,
		UnionExpPointRate           = 102,
		PlusBigCrackProbability     = 105,
		PlusArmUnitDrillResIncRate  = 106,
		/// <summary>
		/// The hero block from 130 to 143 alternates per stat, with Increasing on even values and
		/// Plus on odd ones. The stat order is HitPoint, ATKPoint, LArmorPoint, HArmorPoint,
		/// MArmorPoint, MovingPoint, ConvoyPoint, so IncreasingHeroMovingPoint is 140 and
		/// PlusHeroMovingPoint is 141.
		/// </summary>
		IncreasingHeroHitPoint      = 130,
		PlusHeroHitPoint            = 131,
		IncreasingHeroATKPoint      = 132,
		PlusHeroATKPoint            = 133,
		IncreasingHeroLArmorPoint   = 134,
		PlusHeroLArmorPoint         = 135,
		IncreasingHeroHArmorPoint   = 136,
		PlusHeroHArmorPoint         = 137,
		IncreasingHeroMArmorPoint   = 138,
		PlusHeroMArmorPoint         = 139,
		IncreasingHeroMovingPoint   = 140,
		PlusHeroMovingPoint         = 141,
		IncreasingHeroConvoyPoint   = 142,
		PlusHeroConvoyPoint         = 143,
		/// <summary>
		/// The six base stats take 150 to 155, and the same six with a Commander suffix take 160 to
		/// 165 in the same order. Each Commander value is therefore its base value plus 10:
		/// IncreasingLuck 155 pairs with IncreasingLuckCommander 165.
		/// </summary>
		IncreasingStrength          = 150,
		IncreasingIntelligence      = 151,
		IncreasingDexterity         = 152,
		IncreasingCondition         = 153,
		IncreasingCharm             = 154,
		IncreasingLuck              = 155,
		IncreasingStrengthCommander     = 160,
		IncreasingIntelligenceCommander = 161,
		IncreasingDexterityCommander    = 162,
		IncreasingConditionCommander    = 163,
		IncreasingCharmCommander        = 164,
		IncreasingLuckCommander         = 165,
		ResSecretStorageCount       = 200,
		ResSecretRate               = 201,
		TradeSecretStorageCount     = 202,
		PlusTerritoryItemStorageCount = 203,
		/// <summary>
		/// The two trade tax bounds take 300 and 301, the highest values in the set.
		/// </summary>
		MinTradeTaxRate             = 300,
		MaxTradeTaxRate             = 301,
	}

	/// <summary>
	/// There is a single entry, State, at 0.
	/// </summary>
	public enum BuildingInfoType
	{
		None = -1,

		State,
	}

	/// <summary>
	/// Building is 0, Completed 1 and Destroy 2. GuildBuildingStatus gives its first two members
	/// the same numbers and has no Destroy.
	/// </summary>
	public enum BuildingStatus
	{
		None = -1,

		Building,
		Completed,
		Destroy
	}

	/// <summary>
	/// BarracksPrimary to HellGate take 0 to 13, and TaxOffice, Delphi and AngelHoly continue at
	/// 14, 15 and 16; the blank line before TaxOffice does not restart the count.
	/// </summary>
	public enum BuildingType
	{
		None = -1,

		BarracksPrimary,
		BarracksSecondary,
		Castle,
		Farm,
		Laboratory,
		LoggingArea,
		Market,
		Mine,
		Temple,
		TradingPost,
		TrainingHero,
		Warehouse,
		Shrine,
		HellGate,

		TaxOffice,
		Delphi,
		AngelHoly
	}

	/// <summary>
	/// Windows is 0, Android 1 and IPhone 2, so a zero-initialized value is Windows, not None.
	/// </summary>
	public enum BundlePlatform
	{
		None = -1,

		Windows,
		Android,
		IPhone,
	}

	/// <summary>
	/// The nineteen bundle kinds take 0 (AudioClips) to 18 (ItemProfile), and there is no Count
	/// member. A kind appended at the end takes 19 and leaves the existing numbers unchanged.
	/// </summary>
	public enum BundleType
	{
		None = -1,

		AudioClips,
		HeroProfile,
		ArmUnitProfile,
		TechProfile,
		ShopItemProfile,
		QuestProfile,
		HeroCard,
		VNBG,
		VNEffect,
		VNCharacter,
		InGameBG,
		HeroSkillIcon,
		HeroCardRandom,
		HeroCardNew,
		HeroCardNewRandom,
		GuildMark,
		GuildBuildingProfile,
		EventProfile,
        ItemProfile,
	}

	/// <summary>
	/// Yellow is 0, Orange 1 and Red 2. Orange and Red share their numbers with SignalLightType,
	/// whose Green takes the 0 that Yellow holds here.
	/// </summary>
	public enum ButtonColorType
	{
		None = -1,

		Yellow,
		Orange,
		Red
	}

	/// <summary>
	/// These are keys for button and label text, numbered from 0 in declared order. Main_ keys take
	/// 0 to 12 to line up with MainButtonType, MainEvent_ keys take 13 to 15, and MainQuick_ keys
	/// take 16 to 27. Every later key's number depends on how many keys precede it, so a key
	/// inserted anywhere but the end renumbers all that follow.
	/// </summary>
	public enum ButtonStringType
	{
		None = -1,
		Main_Territory,
		Main_Kingdom,
		Main_World,
		Main_Building,
		Main_Hero,
		Main_Military,
		Main_Trade,
		Main_Shop,
		Main_Option,
		Main_Guild,
		Main_Quick,
		Main_Ranking,
		Main_Kakao,

		/// <summary>
		/// Numbering continues past the blank line, so MainEvent_Quest is 13, directly after Main_
		/// at 12.
		/// </summary>
		MainEvent_Quest,
		MainEvent_Mail,
		MainEvent_Event,

		MainQuick_Hero,
		MainQuick_Building,
		MainQuick_ArmMove,
		MainQuick_ArmDrill,
		MainQuick_Research,
		MainQuick_Trade,
		MainQuick_AutoTrade,
		MainQuick_InjuredHero,
		MainQuick_InjuredUnit,
		MainQuick_DispatchedHero,
		MainQuick_DispatchingHero,
		MainQuick_MilitaryCoord,

		/// <summary>
		/// Server_Select is 28, following the twelve MainQuick_ keys at 16 to 27.
		/// </summary>
		Server_Select,
		Server_Name,
		Server_Status,
		Server_Normal,
		Server_Check,
		Server_Busy,
		Server_Full,
		Server_Latency,
		Server_LatencyCheck,
		Server_Fast,
		Server_Slow,
		Server_NickName,
		Server_LastLogin,
		Server_Status_Message,
		/// <summary>
		/// Maintenance and its six variants carry the same suffixes as ServerState's members, but
		/// as label keys their numbers have no relation to ServerState's values. Converting between
		/// the two must go by name.
		/// </summary>
		Maintenance,
		Maintenance_Routine,
		Maintenance_Temporary,
		Maintenance_Emergency,
		Maintenance_Extension,
		Maintenance_Earthquake,
		Maintenance_Backup,

		Lang_Change,
		Lang_TitleSelect,
		Lang_TitleLanguage,

		Login,
		Login_Start,
		Login_IDChange,
		Login_ServerChange,
		Login_Server,
		Login_ID,
		Login_Guest,
		Login_Google,
		Login_GameCenter,
		Login_Brirevan,
		Login_Facebook,
		Login_Kakao,
		Login_Customer,
		Guest,
		Login_Help,
		Login_HelpTip,

		Login_Tip,
		Change_Brirevan,
		Change_Google,
		Change_GameCenter,
		Change_Kakao,
		Change_Facebook,
		Change_Tip,

		Kakao_FriendInvitation,
		Kakao_InviteFriend,

		LackCondition,
		OK,
		Cancel,
		Quit,
		Stop,

		Notice_Loading,
		Notice_ViewNextAgain,
		Notice_ViewDetail,

		CanBuild,
		ImmediateBuild,
		DestroyBuild,

		CanDrill,
		ImmediateDrill,

		CanResearch,
		ImmediateResearch,

		CanHealing,

		Drill,
		DrillCancel,

		SendTrade,
		ReceiveTrade,
		CancelTrade,
		IsTrading,
		ImmediateTrade,
		TradeGoods,

		TerritoryVisit,
		InviteCount,
		Move,
		CanHire,
		JustCollect,
		Fusion,
		HeroChange,
		UnHiring,
		Moving,
		Dispatching,
		DispatchBack,
		DispatchingTerritory,
		DispatchedTerritory,
		UnionTarget,
		UnionTargeting,
		UnionSelect,
		UnionTrainingPoint,
		UnionExpPoint,
		UnionExpPointMessage,
		Training,
		Hiring,
		HiringOver,
		Healing,
		HealingCount,
		ImmediateHealing,
		CanRecruit,
		CanLordHire,
		IsLordHiring,
		DoLordHiring,
		LordDomesticSkill,
		HeroCountPlus,
		HeroVisit,
		UpdateList,
		TempleFreeUpdate,

		RewardReputation,
		RewardDiamond,
		RewardHeroDrillCard,
		RewardTradeGoods,
		RewardVIPPoint,
		RewardVIPPoint2,
		RewardGold,
		RewardRandomCard,

		HeroDrillCard,
		HeroDrillStart,
		HeroDrillCancel,
		HeroDrillReady,
		HeroDrillProcess,
		HeroDrillSuccess,
		HeroDrillAdd,
		HeroDrillEnd,
		HeroDrillCardName,
		HeroDrillReduce,
		HeroCollectionCounter,

		GradeCollectTitle,
		GradeCollectDesc,

		LordInfo,
		AffairsInfo,
		TerritoryInfo,
		GoogleAchievements,
		GoogleLeaderboard,

		BuildingBuff,
		BuildingDesc,
		BuildingCondition,

		TechnologyBuff,
		TechnologyDesc,
		TechnologyCondition,

		ArmUnitDesc,
		ArmUnitDelete,
		ArmUnitCondition,

		ConditionComplete,
		ConditionLack,
		Prosperity,
		ReqBuilding,
		ReqTechnology,
		ReqArmUnit,
		ReqCrack,
		ReqBigCrack,
		ReqExploration,
		ReqTrade,
		ReqHero,
		ReqGameID,
		ReqGold,
		ReqFood,
		ReqWood,
		ReqIron,
		ReqDiamond,
		ReqWater,
		ReqFire,
		ReqLight,
		ReqWind,
		ReqEarth,
		ReqReview,
		ReqGuild,
		ReqArmUnitCount,
		ReqShrineCount,
		ReqTradeItemCount,
		ReqScoutingCount,
		ReqClearMainQuest,

		ResGold,
		ResFood,
		ResWood,
		ResIron,
		ResBuy,
		ResCell,
		ResWater,
		ResFire,
		ResLight,
		ResWind,
		ResEarth,
		ResDiamond,
		ResUnit,

		HeroInfo,
		HeroAtk,
		HeroArmor,
		HeroConvey,
		HeroMoving,
		HeroComment,
		HeroCommentBoard,
		HeroCommentEmpty,
		HeroLevel,
		HeroStatTitle,
		HeroSkillTitle,
		HeroPropertyTitle,
		HeroRetentionSkillTitle,
		HeroStoryTitle,
		HeroExpPoint,
		HeroHitPoint,
		HeroStrength,
		HeroIntelligence,
		HeroDexterity,
		HeroCondition,
		HeroCharm,
		HeroLuck,
		HeroStatReset,
		HeroProtect,

		TimeDay,
		TimeHour,
		TimeMinute,
		TimeSecond,
		LevelMark,
		NullTextMark,

		MyInfo,
		RankUser,
		RankGuild,
		RankCastel,
		RankDiplomacy,
		RankWar,
		RankPlunder,
		RankScore,
		RankRaid,
		RankRanking,
		RankChangeRanking,
		RankGuildName,
		RankNickName,
		RankPoint,
		RankReputation,
		RankCastelCount,
		RankDiplomacyCount,
		RankWarCount,
		RankPlunderCount,
		RankScoreCount,
		RankRaidCount,

		GuildCreate,
		GuildCreateButton,
		GuildCreateMarkSelect,
		GuildMine,
		GuildSearch,
		GuildSearchEnd,
		GuildMaster,
		GuildDiplomacy,
		GuildDiplomacyDate,
		GuildAction,
		GuildTime,
		GuildLimitTime,
		GuildChoiceAlliance,
		GuildChoiceAllianceMsg,
		GuildChoiceAllianceConfirm,
		GuildName,
		GuildMember,
		GuildDesc,
		GuildNotice,
		GuildJoin,
		GuildCancel,
		GuildLeave,
		GuildEditDesc,
		GuildEditNotice,
		GuildRequested,
		GuildJoined,
		GuildApprove,
		GuildRefuse,
		GuildForceOff,
		GuildMenuOpen,
		GuildResourceInfo,
		GuildDonate,
		GuildDonateInfo,
		GuildDonateBtn,
		GuildDonateResources,
		GuildAuthorityResign,
		GuildMasterMandate,
		GuildMarkBuy,
		GuildMarkBuyBtn,
		GuildMarkChange,
		GuildMarkChangeBtn,
		GuildDismantling,
		GuildNameChange,
		GuildBankruptcy,
		GuildMemberManager,
		GuildJoinReq,
		GuildInfo,
		GuildBlockUser,
		GuildJoinFlag,
		GuildMarkBuyCategory,
		GuildLastLogin,
		GuildInfoTitle,
		GuildInfoMyInfo,
		GuildInfoDonate,
		GuildInfoRank,
		GuildInfoScore,
		GuildInfoMember,
		GuildInfoCreateDate,
		GuildInfoDiplomacyBreak,
		GuildInfoDeclarationWar,
		GuildInfoAuthority,
		GuildInfoContribution,
		GuildInfoShrine,
		GuildActionPersonTitle,
		GuildActionPersonTip,
		GuildActionPersonInfoTitle,
		GuildActionAppointTitle,
		GuildActionAppointTip,
		GuildActionAppointInfoTitle,
		GuildActionManagerTitle,
		GuildActionManagerTip,
		GuildActionManagerInfoTitle,
		GuildActionPersonnelTitle,
		GuildActionPersonnelTip,
		GuildActionPersonnelInfoTitle,
		GuildActionDiplomacyTitle,
		GuildActionDiplomacyTipNone,
		GuildActionDiplomacyTip,
		GuildActionDiplomacyInfoTitle,
		GuildActionDiplomacyStart,
		GuildActionDiplomacyAlliance,
		GuildActionDiplomacyPeace,
		GuildActionDiplomacyWar,
		GuildActionDiplomacyDependency,
		GuildActionDonateTitle,
		GuildActionDonateTip,
		GuildActionDonateInfoTitle,
		GuildActionDonateDiaCount,
		GuildActionDonateLackVIPPoint,
		GuildActionTextLordName,
		GuildActionTextAuthority,
		GuildActionTextJoinDate,
		GuildActionTextContribution,
		GuildActionTextGuildName,
		GuildActionTextGuildRanking,
		GuildActionTextShrine,
		GuildActionTextMember,
		GuildActionTextRequestMembert,
		GuildActionTextInactiveMember,
		GuildAppointInfoTitle,
		GuildAppointInput,
		GuildAppointManager,
		GuildAppointBuilding,
		GuildAppointDiplomacy,
		GuildAppointPersonnel,
		GuildAppointDismissBtn,
		GuildAppointBtn,
		GuildDiplomacyRequest,
		GuildDiplomacyMessage,
		GuildDiplomacyMsgSend,
		GuildDiplomacyNoInfo,
		GuildStatusNeutral,
		GuildStatusAlliance,
		GuildStatusPeace,
		GuildStatusWar,
		GuildStatusBankruptcy,
		GuildStatusArmistice,
		GuildStatusDependency,
		GuildStatusMaster,
		GuildStatusHold,
		GuildStatusMyGuild,
		GuildStateBlock,
		GuildStateWait,
		GuildStateRun,
		GuildStateBankruptcy,
		GuildDiplomacyAlliance,
		GuildDiplomacyPeace,
		GuildDiplomacyWar,
		GuildDiplomacyDependency,
		GuildDiplomacyMaster,
		GuildAskAlliance,
		GuildDemandPeace,
		GuildDeclarationWar,
		GuildDependency,
		GuildCancelPeaceTreaty,
		GuildRenounceAnAlliance,
		GuildArmistice,
		GuildRequestIndependence,
		GuildInviteCancel,
		GuildJoinApprove,
		GuildJoinRefuse,
		GuildJoinState,
		GuildInvite,
		GuildSetAppoint,
		GuildSetMasterDelegate,
		GuildForceLeave,
		GuildAllMessage,
		GuildInviteTitle,
		GuildTaxCount,
		GuildReceiveTax,
		GuildHistory,
		GuildCreateHistory,
		GuildResourceState,
		GuildBuildingConstuct,
		GuildBuildingImmediate,
		GuildBuildingLack,
		GuildBuildingConstInfo,
		GuildBuildingActiveInfo,
		GuildBuildingActiveSet,
		GuildBuildingState,
		GuildBuildingConstucting,
		GuildShrineActivity,
		GuildShrineDeactivity,
		GuildShrineDesc,
		GuildShrineReset,
		GuildShrineCancel,
		GuildShrineActive,
		GuildShrineChangeCount,
		GuildShrineSetPeriod,
		GuildShrineDiscount,
		GuildBuildingContribute,
		GuildBuildingActivated,
		GuildBuildingLevelMark,
		GuildBuildingLackCondition,
		GuildBuildingLackContribution,
		GuildBuildingActivatedReset,
		GuildBuildCraneState,
		GuildBlockUserRegister,
		GuildBlockUserRegisterButton,
		GuildDonateCurResource,
		GuildDonateInput,
		GuildDonateResource,
		GuildDonateButton,
		GuildDonateLackButton,
		GuildDonateDailyLimit,
		GuildDonateDiaLimit,
		ChatCommon,
		ChatKingdom,
		ChatGuild,
		ChatNotice,
		ADRewardRecv,
		ADRewardWait,

		VIP_Title,
		Next,
		Before,
		Close,
		Go,
		Max,
		Agree,
		Progress,
		Invalid,
		Reward,
		Rewarded,
		Replay,
		Accept,
		Abandon,
		Again,
		Pause,
		Refuse,

		Buy,
		ListView,
		Exchange,
		Extend,
		Use,
		CashMarkKR,
		CashMarkUS,
		ItemInfo,
		UsingBuff,
		ItemCurrentCount,
		Diamond,
		Bonus,
		ItemCount,
		VIPPoint,
		UseBuffTitle,
		UseBuffSub,
		UsingSubscription,
		UseSubscriptionTitle,
		UseSubscriptionMsg,
		BuyExtension,
		BuyUseDate,
		BuyPeriod,
		BuyOK,
		BuyCancel,
		BuyMax,
		BuyDiscountApply,
		BuyDiscountTitle,
		BuyInfo,
		BuyRequire,
		BuyExtenstionDate,
		Recruit,
		RecruitCancel,

		HeroArmUnit,
		AllSetArmUnit,
		ReleaseArmUnit,
		OKArmUnit,
		Deployment,
		DeploymentCancel,
		HeroExplore,
		SkillTrans,

		ResAmount,
		ResWarehouse,
		ResPerHour,
		ResPerHourMark,
		ResIncrease,
		KingdomAddr,
		KingdomPoint,
		KingdomLord,
		KingdomLordName,
		KingdomTerrName,
		KingdomPrefer,
		KingdomWaitTime,
		KingdomGuild,
		KingdomRepute,
		KingdomState,
		KingdomResvilState,
		KingdomStateNormal,
		KingdomStateAbnormal,
		KingdomCrackNormal,
		KingdomCrackAbnormal,
		KingdomEmpty,
		KingdomActionConvoy,
		KingdomActionMoving,
		KingdomActionVisit,
		KingdomActionEmpty,
		KingdomActionBack,
		KingdomActionImmediate,
		KingdomActionImmediateEscape,
		KingdomActionActive,
		KingdomActionInactive,
		KingdomActionAction,
		KingdomActionInfoCorps,
		KingdomActionInfoDetail,
		KingdomActionResource,
		KingdomActionHarvest,
		KingdomActionRecruit,
		KingdomCurrTerritory,
		KingdomPrimTerritory,
		KingdomPrimTerritoryCH,
		KingdomLandHero,
		KingdomLandManage,
		KingdomLandAbandon,
		KingdomTradeSendWait,
		KingdomTradeNextWait,
		KingdomTradeProcHour,
		KingdomTradeProcDayHour,
		KingdomAddress,

		QuestMain,
		QuestDaily,
		QuestCondNormal,
		QuestCondSocial,
		QuestCondCheck,
		QuestCondPremium,

		CompletedResearchItem,
		ResearchableItem,

		MsgSender,
		MsgReceiver,
		MsgGuild,
		MsgFamily,
		MsgTime,
		MsgTitle,
		MsgContents,
		MsgKeep,
		MsgDelete,
		MsgGift,
		MsgLog,
		MsgSelectAll,
		MsgRecvSelected,
		MsgDelSelected,
		MsgSend,
		MsgInquire,
		MsgHero,
		MsgDiplomacy,
		MsgTypeBattleWin,
		MsgTypeBattleDraw,
		MsgTypeBattleLose,
		MsgTypeResource,
		MsgTypeArmUnitTake,
		MsgTypeReputation,
		MsgTypeArmUnitLost,
		MsgTypeRelaxation,
		MsgTypeExplorerFail,
		MsgTypeTrade,
		MsgTypeConvoy,
		MsgTypeMoving,
		MsgTypeSettleSuccess,
		MsgTypeSettleFail,
		MsgTypeCrackDestroyed,
		MsgTypeScoutingFail,
		MsgTypeScoutingSuccess,
		MsgTypeDispatch,
		MsgTypeAllExplore,
		MsgTypeBattleGreatWin,
		MsgTypeBattleTacticalWin,
		MsgTypeBattleTacticalLose,
		MsgTypeBattleDisgracefulLose,
		MsgTypeShrineExploreResult,
		MsgTypeHearsay,
		MsgTypeInfoPlunderResource,
		MsgTypeInfoBattleResult,
		MsgTypeInfoBooty,
		MsgTypeInfoResource,
		MsgTypeInfoTradeResource,
		MsgTypeInfoMovingResource,
		MsgTypeInfoGetResource,
		MsgTypeInfoArmUnit,
		MsgTypeInfoMovingArmUnit,
		MsgTypeInfoDispatchArmUnit,
		MsgTypeInfoGetArmUnit,
		MsgTypeInfoLostArmUnit,

		OptSound,
		OptSoundBGM,
		OptSoundEFM,
		OptVibrate,
		OptChatting,
		OptCommon,
		OptKingdom,
		OptGuild,
		OptFrame,
		OptFrameHigh,
		OptFrameMid,
		OptFrameLow,

		OptNotify,
		OptNotifyAlarm,
		OptNotifySound,
		OptNotifyVibrate,
		OptEffect,
		OptTouch,
		OptVoice,
		OptScene,
		OptAdMob,
		OptTerritoryName,

		OptID,
		OptPW,
		OptPWRE,
		OptGameID,
		OptKakaoID,
		OptNickName,
		OptEmail,
		OptCreateGameID,
		OptEditGameIDInfo,
		OptChangeGameID,
		OptGameLogout,
		OptGameLeave,
		OptGameLeaveOK,
		OptGameLeaveCancel,
		OptGameServer,
		OptChangeServer,
		OptChangeLanguage,

		OptPropChange,
		OptPropSave,

		OptFacebookID,
		OptFacebookLogin,
		OptFacebookLogout,
		OptFacebookInvite,

		OptThanks,
		OptShowThanks,
		OptShowProvision,

		ShrineTaxRate,
		ShrineTaxRateCurrent,
		ShrineTaxCollection,
		ShrineNotice,
		ShrineNoticeEdit,
		ShrinePromo,
		ShrinePromoEdit,
		ShrinePromoStart,
		ShrinePromoCancel,
		ShrinePromoExtend,

		KingdomInfo,
		KingdomInfoName,
		KingdomInfoAddr,
		KingdomInfoEmpty,
		KingdomInfoGarrison,
		KingdomInfoSettleLand,
		KingdomInfoSettleUser,

		TerritoryAbandon,

		NewStart,

		FamilyManager,
		FamilyContribution,
		FamilyRanking,
		FamilyRank,
		FamilyReceive,
		FamilyReg,
		FamilyRegister,
		FamilyWait,
		FamilyDelete,
		FamilyMessage,
		FamilyRegTip,
		FamilyRegTitle,
		FamilyRegRegister,
		FamilyRegApprove,
		FamilyRegRefuse,
		FamilyRegCancel,
		FamilyTitleVIP,
		FamilyTitleRanking,
		FamilyTitleLordName,
		FamilyTitleReputation,
		FamilyTitleAction,
		FamilyTitleContribution,
		FamilyTitleLastLogin,
		FamilyDummyProfileName,
		FamilyAlphaGo,

		TradeLordName,
		LastTradeGoldCount,
		DailyTradingCount,
		TradeKingdomAddr,
		TradeGuildName,
		TradePrefer,
		TradeCollectInputCount,
		TradeCollectChoice,
		TradeCollectCount,
		TradeCollect,
		TradeUnable,
		TradeGold,
		TradeProtectGold,

		MilitatyMovementAllKingdom,
		MilitatyMovementCurKingdom,
		MilitatyMovementActive,
		MilitatyMovementInactive,

		DispatchHeroCapture,
		DispatchReturnRequest,

		ChangeGreetingMessage,

		HeroNewSkillAllClose,
		HeroNewSkillNexCheck,

		ChattingBlock,
		ChattingBlockCancel,
		ChattingBlackList,
		ChattingInviteFamily,
		ChattingCancelFamily,
		ChattingGuildInfo,
		ChattingSendMessage,
		ChattingSendPrivate,
		ChattingInviteGuild,
		ChattingCancelGuild,
		ChattingBlockDate,
		ChattingBlockCancelinGroup,
		ChattingPrivateFrom,
		ChattingPrivateTo,
		ChattingPrivateNickNameInputTitle,

		KingdomGoodsCount,
		KingdomHeroCount,
		KingdomUnitCount,
		KingdomWallHitPoint,

		KingdomRename,
		KingdomShieldUse,
		KingdomShieldUsing,
		KingdomShieldRestrict,
		KingdomMapOpen,

		SortTitle,
		SortSubTitle,
		SortTerritory,
		SortKingdomAddr,
		SortWorldAddr,
		SortTerrName,
		SortCreateDate,
		SortHero,
		SortHeroRank,
		SortHeroLevel,
		SortHeroType,
		SortHeroAction,

		AllHeroExplore,
		ChangeCommander,
		AllHeroExploreList,
		AllHeroExploreInfo,
		AllExploreHeroCnt,
		AllExploreHeroLevelAvg,
		AllExploreFoodTotal,
		AllExploreTime,
		AllExploreBigCrack,
		AllExploreAttackTotal,
		AllExploreDefenceTotal,
		AllExploreConveyTotal,

		HeroSkillTransSelectHero,
		HeroSkillTransSuccessProb,
		HeroSkillTransPerfect,
		HeroSkillTransSuccess,
		HeroSkillTransFail,

		CastleArmyUnit,
		CastleResTitle,
		CastleResGold,
		CastleResIron,
		CastleResTrade,
		CastleResFood,
		CastleResWood,
		CastleResEtc,
		CastleMilTitle,
		CastleMilInfantry,
		CastleMilCavalry,
		CastleMilWizardry,
		CastleMilArchery,
		CastleMilSiegeUnit,
		CastleMilEtc,

		LordAffairsInfo,
		LordGoldPerHour,
		LordFoodPerHour,
		LordWoodPerHour,
		LordIronPerHour,
		LordTradeGoodsPerDay,
		LordReduceBuildTime,
		LordReduceResearchTime,
		LordReduceArmDrillTime,
		LordReduceTradeTime,

		ResearchHide,
		ResearchShowActive,
		ResearchShowInactive,

		GuildBlockRegDate,
		GuildBlockRegisterer,
		GuildBlockDelete,

		CancelConstruction,
		CancelArmUnitDrill,
		CancelTechResearch,
		DownTechLevel,
		Effect,
		ReducePeriod,

		HeroCollectReward,
		HeroCollectRewardInfo,

		HeroRewardDia,
		HeroRewardReputation,
		HeroRewardOpenInfo,

		BattleLogSpeed,
		BattleLogStart,
		BattleLogRestart,

		ArmUnitDetail,
		ArmUnitWeapon,
		ArmUnitAtkType,
		ArmUnitHeavyDef,
		ArmUnitMagicDef,

		ShowLordInfo,
		CloseLordInfo,

		MilitaryBatchHero,
		MilitarySummaryUnit,
		MilitaryInfantry,
		MilitaryCavalry,
		MilitaryArchery,
		MilitaryWizardry,
		MilitarySiegeUnit,

		HeroAttrTransmission,
		HeroAttrTransHeroInfo,
		HeroAttrTransHeroSelect,
		HeroAttrTransUnable,
		HeroAttrTransProcess,

		AllTrade,

		GameMenuTitle,
		GameMenuReset,
		GameMenuSave,

		ArmPresetSave,
		ArmPresetList,
		ArmPresetDelete,
		ArmPresetSelect,

		Free,
		KakaoInviteUser,
		RewardHeroGrade,
		RewardHeroMoreGrade,
		FacebookShare,
		MessageForward,
		MessageFwUser,
		MessageFwGuild,

		EventDetail,
		EventGo,
		EventNextEarthquake,
		EventNextDiaDouble,
		EventRunning,
		EventStart,
		EventEnd,
		EventFinish,
		EventWeek,

		FBShareDefault,
		FBShareHireHero,
		FBShareCollectHero,
		FBShareCreateGuild,
		FBShareVIPLevel,
		FBShareChapterClear,
		FBShareGetHeroine,
		FBShareButton,

		TitleAndValueFormat,
		TitleAndValueFormatWithLightYellow,
		HeroStatAppendFormat,

		ChatMessageFormat,
		ChatMessageKingdomFormat,
		ChatMessageGuildFormat,
		ChatPrivateMessageFormat,
		ChatPrivateMessageKingdomFormat,
		ChatPrivateMessageGuildFormat,
		ChatMessagePreviewFormat,
		ChatPrivateMessagePreviewFormat,

		CrackInfo,
		CrackWaitTime,
		CrackExitBtn,
		CrackLogTitle,
		CrackLogContents,

		MoveEast,
		MoveWest,

		Commander,

		KingdomActionUnitDetail,

		VNComment,
		HeroCommentWrite,
		HeroCommentTip,
		HeroCommentEdit,
		HeroCommentDelete,
		HeroCommentLike,
		HeroCommentReport,
		HeroCommentUserInfo,
		Select,
		Deselect,

		ItemInventroy,
		ViewItemStorage,
		NoEquipedItem,
		ItemEffect,
		ItemNoAttr,
		/// <summary>
		/// The element keys follow ItemAttribute's order (Light, Fire, Water, Earth, Wind), not
		/// PopupIconType's order (Water, Fire, Light, Wind, Earth).
		/// </summary>
		ItemAttrLight,
		ItemAttrFire,
		ItemAttrWater,
		ItemAttrEarth,
		ItemAttrWind,
		ItemEquip,
		ItemUnequip,
		ItemStorage,
		ItemSendHero,
		ItemUse,
		ItemDrop,
		ItemEnchant,
		ItemDecompose,
		ItemSelectDrop,
		ItemSelectDecompose,
		ItemSelectSendHero,
		ItemStorageExtend,
		ItemMngDrop,
		ItemMngDecompose,
		ItemMngSelectHero,
		ItemStorageStatus,
		ItemSort,
		EquipedItem,
		SendItemList,
		SortItemDate,
		SortItemType,
		HeroItem,
		ItemEnchantResource,
		ItemEnchantNormal,
		ItemEnchantSpecial,
		ItemEnchantRate,
		HeroCardProfileBtn,
		HeroCardInventoryBtn,
		HeroItemProfileNewMark,
		/// <summary>
		/// These thirteen keys repeat VIPBuffEffectType's names in the same order, but
		/// VIPBuffEffectType also has HideChattingAd. Looking up a key here by a VIPBuffEffectType
		/// name therefore finds nothing for that member, and Enum.Parse throws ArgumentException on
		/// a missing name.
		/// </summary>
		PlusHeroExpPoint,
		PlusTempleHeroProbability,
		PlusTempleHeroCount,
		IncreasingResCountPerHour,
		PlusTradeGoodsPrice,
		IncreasingTradeGoodsPrice,
		PlusConstructionLineCount,
		PlusTechResearchLineCount,
		PlusArmUnitDrillLineCount,
		PlusDailyQuestCount,
		IncreasingHeroDril,
		PlusFamilyRequestCount,
		PlusItemEnchantProbability,
		CoffeeADNextNotice,
		CoffeeADDetail,
		CoffeeADStart,

		KingdomTerrNameShort,
		KingdomAddrShort,

		HeroStateLord,
		HeroStateStandBy,
		HeroStateMove,
		HeroStateAttack,
		HeroStateConvey,
		HeroStateDispatch,
		HeroStateLostBase,
		HeroStateCapture,
		HeroStateExploration,
		HeroStateScouting,
		HeroStateSettlement,
		HeroStateShrineExploreReady,
		HeroStateShrineExplore,

		HeroAllTerritory,
		HeroOrderWithTerrOrder,

		SendResourceMax,

		PartyMembers,
		ExploreLeader,
		SelectLeader,
		ChangeLeader,
		SelectExplore,
		UnableExplore,
		CancelExplore,
		CancelSelection,
		PreapareingToExplore,
		Exploring,
		ExploreResult,
		ExploreMembers,
		ExploreDiscoverableReward,
		RemoveSelectMember,
		SendExploreInvitation,
		InviteSelectedFamily,
		InviteAllFamily,
		SelectHero,
		SelectedHero,
		SendHero,

		ShrineExpRewardEssence,
		ShrineExpRewardItem,

		CallHellArmUnitAllShrine,

		AddrWorld,
		AddrKingdom,
		AddrTerritory,
		UnableGo,

		DiaDouble,
		DiaDoubleDesc,
		DiaDoubleDescWithBonus,

		MilitaryInfo,
		MilitaryCorps,

		QuestRewardNameFormat,

		SellHero,

		ReuseItem,

		GuildShrineCount,
		GuildShrineCountOver,

		ExtintTime,
		RunOutLord,

		AbandonTerritoryState,

		AttackLimitCount,

		TradeQuickSale,

		/// <summary>
		/// MoveToNew is the last key. A key appended after it takes the next number and leaves
		/// every existing value as it is.
		/// </summary>
		MoveToNew,
	}

    // EnumType END //

    // Building SEART //

	public enum CastleInfoType
	{
		/// <summary>
		/// State is 0, LordManage 1, LordInfo 2, Setting 3 and Count 4. ShrineInfoType gives
		/// LordManage and LordInfo the same 1 and 2 but has Info where this set has State and no
		/// Setting, so its Count is 3.
		/// </summary>
		None = -1,

		State,
		LordManage,
		LordInfo,
		Setting,

		Count
	}

    // Building END //

    // Chatting SEART //

	public enum ChattingMessageClass
	{
		/// <summary>
		/// Notice to BigCrack_Broken take 0 to 13. An explicit jump to 20 follows for the diplomacy
		/// classes, leaving 14 to 19 unnamed.
		/// </summary>
		None = -1,

		Notice,
		User,
		Battle_Territory,
		Battle_MilitaryGarrison,
		Shrine_Attack_Start,
		Shrine_Attack_Back,
		Shrine_Win_Defense,
		Shrine_Win_NPC,
		Shrine_Win_Attack,
		Settle_Start,
		Settle_Back,
		Settle_Success,
		BigCrack,
		BigCrack_Broken,

		/// <summary>
		/// From here to GuildDonate at 30, the members follow GuildDiplomacyReqType's order
		/// exactly, so each value is that set's value plus 20. Armistice is 4 there and 24 here;
		/// Donate is 10 there and GuildDonate is 30 here.
		/// </summary>
		AskAlliance = 20,
		DemandPeace,
		DeclarationWar,
		Dependency,
		Armistice,
		CancelPeaceTreaty,
		RenounceAnAlliance,
		RequestIndependence,

        GuildBankruptcy,
        GuildBlockUser,
        GuildDonate,
	}

	/// <summary>
	/// New is 0 and Old is 1. MessageState puts Listed between them, so Old is 2 there.
	/// </summary>
	public enum ChattingMessageState
	{
		None = -1,

		New,
		Old,
	}

	/// <summary>
	/// Common 0, Kingdom 1 and Guild 2 match ChattingType's values. TimeSplit 3 has no counterpart
	/// there and shares its number with ChattingType.Count, and Count here is 4.
	/// </summary>
	public enum ChattingMessageType
	{
		None = -1,

		Common,
		Kingdom,
		Guild,

		TimeSplit,

		Count
	}

	/// <summary>
	/// Common is the only member, at 0, so Count is 1.
	/// </summary>
	public enum ChattingPrivateType
	{
		None = -1,

		Common,

		Count
	}

	/// <summary>
	/// The three channels take 0 to 2, so Count is 3; ChattingMessageType keeps the same three
	/// numbers.
	/// </summary>
	public enum ChattingType
	{
		None = -1,

		Common,
		Kingdom,
		Guild,

		Count
	}

    // Chatting END //

    // Condition START // 

	public enum CompleteType
	{
		/// <summary>
		/// Building is 0, Research 1, ArmUnitDrill 2, HeroAction 3 and Count 4. QuickTaskType's
		/// Build, Tech and ArmUnit hold the same 0 to 2 in the same order.
		/// </summary>
		None = -1,

		Building,
		Research,
		ArmUnitDrill,
		HeroAction,

		Count
	}

    // Condition END // 

    // Diplomacy START // 

	public enum DateFormatType
	{
		/// <summary>
		/// These are field orders for a date: YMD 0, DMY 1, MDY 2. A zero-initialized value is YMD.
		/// </summary>
		None = -1,

		YMD,
		DMY,
		MDY,
	}

	/// <summary>
	/// Date is 0, Time 1, DateTime 2, ShortDate 3 and ShortDateTime 4.
	/// </summary>
	public enum DateFormatUIType
	{
		None = -1,

		Date,
		Time,
		DateTime,
		ShortDate,
		ShortDateTime,
	}

	/// <summary>
	/// Notice is 0 and Promotion 1, so Count is 2.
	/// </summary>
	public enum DelphiInfoType
	{
		None = -1,

		Notice,
		Promotion,

		Count
	}

	/// <summary>
	/// TradeList is 0, TradePromo 1, Family 2 and Community 3. The trailing comma after Count has
	/// no effect, and Count is 4.
	/// </summary>
	public enum DiplomacyType
	{
		None = -1,

		TradeList,
		TradePromo,
		Family,
        Community,

		Count,
	}

    // Diplomacy END // 

    // Effect START // 

	public enum CommmonPopupEffectType
	{
		/// <summary>
		/// HeroExplore is 0, Build 1, Research 2 and UnitDrill 3. Code must spell the type name
		/// exactly as declared.
		/// </summary>
		None = -1,

		HeroExplore,
		Build,
		Research,
		UnitDrill,
	}

	/// <summary>
	/// MapCloudEffect to CommonPopupEffect take 0 to 7, ExploreEffect is 8 past the blank line, and
	/// Count is 9.
	/// </summary>
	public enum EffectType
	{
		None = -1,

		MapCloudEffect,
		MapRealCloudEffect,
		MapBirdEffect,
		CommonRewardEffect,
		InstantMessageEffect,
		ShineEffect,
		BackShineEffect,
		CommonPopupEffect,

		ExploreEffect,

		Count
	}

    // Effect END // 

    // Event START // 

	public enum EventType
	{
		/// <summary>
		/// Weekly is 0, Purchase 1 and TimeLimit 2, so a zero-initialized value is Weekly.
		/// </summary>
		None = -1,

		Weekly,
		Purchase,
		TimeLimit
	}

    // Event END // 

    // Quest START // 

	public enum ExplorationStatus
	{
		/// <summary>
		/// There is no None member. Ready is 0 and so the default, Exploring is 1, Compelte is 10
		/// and Clear is 99, leaving 2 to 9 and 11 to 98 unnamed. Ordered comparisons work on these
		/// numbers, so a new status's value decides where it falls in them.
		/// </summary>
		Ready = 0,
		Exploring = 1,
		Compelte = 10,
		Clear = 99,
	}
    // Quest END // 

	// Family START //

	public enum FacebookShareType
	{
		/// <summary>
		/// The six share kinds take 0 (HireHero) to 5 (GetHeroine) in declared order.
		/// </summary>
		None = -1,

		HireHero,
		CollectHero,
		CreateGuild,
		LevelupVIP,
		MainQuest,
		GetHeroine,
	}

	/// <summary>
	/// There is one kind, FamilyReg at 0, so Count is 1.
	/// </summary>
	public enum FamilyRegType
	{
		None = -1,

		FamilyReg,

		Count
	}

	/// <summary>
	/// Wait is 0 and Family 1, so a zero-initialized state is Wait.
	/// </summary>
	public enum FamilyState
	{
		None = -1,

		Wait,
		Family
	}

	/// <summary>
	/// FamilyList is 0 and FamilyRegister 1, so Count is 2.
	/// </summary>
	public enum FamilyType
	{
		None = -1,

		FamilyList,
		FamilyRegister,

		Count
	}

	// Family END // 

	// Game START //

	// Android API levels.
	public enum AndroidSDKVerInfo
	{
		/// <summary>
		/// Only these two levels are named. Comparing a runtime level against them needs an int
		/// cast: level &gt;= (int)AndroidVersionOfMarshmallow is true for 23 and above.
		/// </summary>
		AndroidVersionOfIceCreamSandwich = 14,
		AndroidVersionOfMarshmallow = 23
	}

	/// <summary>
	/// Normal is pinned at 0, and Global and Nox follow at 1 and 2. With no None member,
	/// default(AppType) is Normal.
	/// </summary>
	public enum AppType
	{
		Normal = 0,
		Global,
		Nox,
	}

	/// <summary>
	/// Default is pinned at 0 and is also the zero-initialized value; VNovel is 1 and Guest 2.
	/// </summary>
	public enum CustomerMessagePopupType
	{
		Default = 0,
		VNovel,
		Guest,
	}

	/// <summary>
	/// Territory is 0, Shrine 1, Kingdom 2, World 3 and Count 4.
	/// </summary>
	public enum GameMenuMngPopupType
	{
		None = -1,

		Territory,
		Shrine,
		Kingdom,
		World,

		Count
	}

	/// <summary>
	/// Game is 0, Profile 1, MenuMng 2, Customer 3 and Count 4.
	/// </summary>
	public enum GameOptionType
	{
		None = -1,

		Game,
		Profile,
		MenuMng,
		Customer,

		Count
	}

	/// <summary>
	/// One music track takes 0 and five action effects take 1 to 5. The four male exploration
	/// effects take 6 to 9 (suffix n is 5 + n), and the three female ones take 10 to 12 (suffix n
	/// is 9 + n). EFM_Action_Exploration is 13, EFM_Sound_02 is 14, and Count is 15.
	/// </summary>
	public enum GlobalSound
	{
		None = -1,

		BGM_KingdomWorldScene,

		EFM_ButtonNormal,
		EFM_PopupNormal,
		EFM_TypingNormal,
		EFM_Action_Normal,
		EFM_Action_Attack,

		EFM_Action_Male_Exploration_01,
		EFM_Action_Male_Exploration_02,
		EFM_Action_Male_Exploration_03,
		EFM_Action_Male_Exploration_04,

		EFM_Action_Female_Exploration_01,
		EFM_Action_Female_Exploration_02,
		EFM_Action_Female_Exploration_03,

		EFM_Action_Exploration,

		EFM_Sound_02,

		Count
	}

	// Game END //

	// Guild START //

	public enum GuildActionType
	{
		/// <summary>
		/// No member is 0. The first six are pinned to 1 to 6, and the rest continue from
		/// JoinRequest 7 to DonateInfo 15, so default(GuildActionType) is an unnamed 0, not None.
		/// GuildManageType uses the same names and numbers for 1 to 6, so a cast between the two
		/// keeps those six.
		/// </summary>
		None = -1,

		Person = 1,
		Manager = 2,
		Appoint = 3,
		Personnel = 4,
		Diplomacy = 5,
		Building = 6,

		JoinRequest,
		Member,
		MasterDelegate,
		Leave,
		NameChange,
		MarkChange,
		Delete,
		MarkBuy,
		DonateInfo
	}

	/// <summary>
	/// Manager is 0, Building 1, Diplomacy 2 and Personnel 3. GuildManageType has the same four
	/// names at different numbers and in another order (Manager 2, Personnel 4, Diplomacy 5,
	/// Building 6). Converting between the two must go by name: Personnel is 3 here and 4 there.
	/// </summary>
	public enum GuildAuthorityType
	{
		None = -1,

		Manager,
		Building,
		Diplomacy,
		Personnel
	}

	/// <summary>
	/// Common is the only member, at 0, so Count is 1.
	/// </summary>
	public enum GuildBlockUserPopupType
	{
		None = -1,

		Common,

		Count
	}

    /// <summary>
    /// The guild buff codes fall in two blocks. Five implicit members take 0 (PlusGuildMemberCount)
    /// to 4 (PlusGuildConstructionLineCount), then explicit values run from 100 to 132 without
    /// gaps, leaving 5 to 99 unnamed. Names shared with BuffEffectType carry different numbers:
    /// ReducingDrillTime is 107 here and 14 there.
    /// </summary>
    public enum GuildBuffEffectType
    {
        None = -1,

        PlusGuildMemberCount,

        PlusDailyDonationCount,
        PlusBlockUserCount,

        ReducingGuildBuildingTime,
        PlusGuildConstructionLineCount,

        /// <summary>
        /// The explicit run from here through ReducingGuildDiplomacyReqInterval is contiguous, so
        /// the next free value after it is 133.
        /// </summary>
        IncreasingResCountPerHour = 100,
        IncreasingResGold = 101,
        IncreasingResFood = 102,
        IncreasingResWood = 103,
        IncreasingResIron = 104,
        IncreasingTradeGoods = 105,
        IncreasingResStorage = 106,

        ReducingDrillTime = 107,
        ReducingResearchTime = 108,
        ReducingBuildingTime = 109,
        IncreasingMovingPoint = 110,
        IncreasingTerritoryWallHitPoint = 111,

        IncreasingArmUnitDrillResIncRate = 112,
        IncreasingBigCrackProbability = 113,
        PlusArmUnitDrillLineCount = 114,
        PlusTechResearchLineCount = 115,
        PlusConstructionLineCount = 116,
        ReducingShrineActionInterval = 117,
        ReducingTradingTime = 118,
        IncreasingAllianceTradeGoodsPrice = 119,
        ReducingExplorationTime = 120,
        IncreasingTempleHeroCount = 121,
        ReducingTempleHeroUpdateInterval = 122,
        ReducingBattleReqFood = 123,
        ReducingDimMovementTime = 124,

        IncreasingATKPoint = 125,
        IncreasingHitPoint = 126,
        PlusBattleAttackGroupCount = 127,
        PlusIntelligencePoint = 128,
        IncreasingHeroExpPoint = 129,
        PlusNoneDiplomacyReputationPoint = 130,
        InvalidityNoneDiplomacyReputationPoint = 131,
        ReducingGuildDiplomacyReqInterval = 132,
    }

	/// <summary>
	/// Active is 0, SetPeriod 1 and ShrineCountChange 2.
	/// </summary>
	public enum GuildBuildingActiveType
	{
		None = -1,

		Active,
		SetPeriod,
		ShrineCountChange
	}

	/// <summary>
	/// Passive is 0, Active 1 and Shrine 2. GuildBuildingMngType lists the same three after State,
	/// so its value is this one plus 1: Shrine is 2 here and 3 there.
	/// </summary>
	public enum GuildBuildingCategory
	{
		None = -1,

		Passive,
		Active,
		Shrine
	}

	/// <summary>
	/// State is 0, then Passive 1, Active 2, Shrine 3, and Count 4.
	/// </summary>
	public enum GuildBuildingMngType
	{
		None = -1,

		State,
		Passive,
		Active,
		Shrine,

		Count
	}

	/// <summary>
	/// State is 0 and Active 1, so Count is 2.
	/// </summary>
	public enum GuildBuildingPopupType
	{
		None = -1,

		State,
		Active,

		Count
	}

	/// <summary>
	/// Building is 0 and Completed 1, the same numbers as in BuildingStatus.
	/// </summary>
	public enum GuildBuildingStatus
	{
		None = -1,

		Building,
		Completed
	}

	/// <summary>
	/// The eleven request kinds take 0 (AskAlliance) to 10 (Donate). ChattingMessageClass repeats
	/// them in the same order at 20 to 30, so value + 20 gives the matching chat class.
	/// </summary>
	public enum GuildDiplomacyReqType
	{
		None = -1,

		AskAlliance,
		DemandPeace,
		DeclarationWar,
		Dependency,
		Armistice,
		CancelPeaceTreaty,
		RenounceAnAlliance,
		RequestIndependence,
        Bankruptcy,
        BlockUser,
        Donate,
	}

    /// <summary>
    /// Alliance to Bankruptcy take 0 to 5. MyGuild is pinned at 100, with Master at 101 and Stop at
    /// 102, so 6 to 99 are unnamed.
    /// </summary>
    public enum GuildDiplomacyStatus
    {
		None = -1,

		Alliance,
		Peace,
		War,
		Dependency,
		Armistice,
		Bankruptcy,

		MyGuild = 100,
		Master,
        Stop,

    }


	/// <summary>
	/// GuildList is 0, Embassy 1, Diplomacy 2, Dependency 3 and Count 4.
	/// </summary>
	public enum GuildDiplomacyType
	{
		None = -1,

		GuildList,
		Embassy,
		Diplomacy,
		Dependency,

		Count
	}

	/// <summary>
	/// GuildInfo is 0 and Diplomacy 1, so Count is 2.
	/// </summary>
	public enum GuildInfoType
	{
		None = -1,

		GuildInfo,
		Diplomacy,

		Count
	}

	public enum GuildInviteType
	{
		None = -1,

		GuildInvite,

		Count
	}

	/// <summary>
	/// Requested is 0 and Joined 1, so a zero-initialized state is Requested.
	/// </summary>
	public enum GuildJoinState
	{
		None = -1,

		Requested,
		Joined
	}

	/// <summary>
	/// The six list views take 0 (GuildList) to 5 (GuildManage), and Count is 6.
	/// </summary>
	public enum GuildListType
	{
		None = -1,

		GuildList,
		GuildInvite,
		GuildInfo,
		GuildMember,
		GuildStatus,
		GuildManage,

		Count
	}

	/// <summary>
	/// The values are pinned to 1 to 6 to match the first six GuildActionType members. No member is
	/// 0, so a zero-initialized field holds an unnamed value, not None.
	/// </summary>
	public enum GuildManageType
	{
		None = -1,

		Person = 1,
		Manager = 2,
		Appoint = 3,
		Personnel = 4,
		Diplomacy = 5,
		Building = 6
	}

	/// <summary>
	/// GuildInfo is 0 and GuildDiplomacyPopup 1.
	/// </summary>
	public enum GuildMarkStyle
	{
		None = -1,

		GuildInfo,
		GuildDiplomacyPopup
	}

	/// <summary>
	/// Diamond is 0 and Gold 1, then the five elements take Water 2 to Earth 6.
	/// MessageItemBootyType gives those five the same 2 to 6, but ItemAttribute and
	/// ItemEnchantResourceType order them differently: Fire is 3 here, 2 in ItemAttribute and 0 in
	/// ItemEnchantResourceType.
	/// </summary>
	public enum GuildResourceType
	{
		None = -1,

		Diamond,
		Gold,
		Water,
		Fire,
		Light,
		Wind,
		Earth,
	}

	/// <summary>
	/// Resource 1 to DeathNote 4 are pinned, and no member is 0. default(GuildStatusType) is
	/// therefore neither None nor a listed status.
	/// </summary>
	public enum GuildStatusType
	{
		None = -1,

		Resource = 1,
		Diplomacy = 2,
		Building = 3,
		DeathNote = 4,
	}

	// Guild END //

	// HellGate START //

	public enum HellgateHeroMngType
	{
		/// <summary>
		/// Commander is set to 0 and Member to 1, and there is no None member, so Commander is the
		/// default.
		/// </summary>
		Commander = 0,
		Member = 1
	}

	/// <summary>
	/// State is 0, Quest 1, Explore 2 and Count 3.
	/// </summary>
	public enum HellgateInfoType
	{
		None = -1,

		State,
		Quest,
		Explore,

		Count
	}

	//HellGate END //

	// Hero START //

	public enum CollectType
	{
		/// <summary>
		/// There is one kind, HeroGradeCollect, at 0, so a zero-initialized value is that kind.
		/// </summary>
		None = -1,

		HeroGradeCollect,
	}

	/// <summary>
	/// Management is 0, Explore 1, Dispatching 2, Dispatched 3 and Count 4; the trailing comma has
	/// no effect.
	/// </summary>
	public enum HeroActionType
	{
		None = -1,

		Management,
		Explore,
		Dispatching,
		Dispatched,

		Count,
	}

	/// <summary>
	/// SelectHero is 0, SelectProperty 1, TransProperty 2 and Count 3.
	/// </summary>
	public enum HeroAttrTransPopupType
	{
		None = -1,

		SelectHero,
		SelectProperty,
		TransProperty,

		Count
	}

	/// <summary>
	/// Random is 0, SelectOne 1 and SelectBoth 2, so a zero-initialized value is Random.
	/// </summary>
	public enum HeroAttrTransType
	{
		None = -1,

		Random,
		SelectOne,
		SelectBoth
	}

	/// <summary>
	/// Info is 0, Skill 1, Detail 2 and Count 3.
	/// </summary>
	public enum HeroCardPopupType
	{
		None = -1,

		Info,
		Skill,
		Detail,

		Count
	}

	/// <summary>
	/// Normal is 0, Player 1 and Random 2.
	/// </summary>
	public enum HeroCardType
	{
		None = -1,

		Normal,
		Player,
		Random
	}

	public enum HeroCommentActionType
	{
		None = -1,

		Like,
		Report
	}

	public enum HeroHealingType
	{
		None = -1,

		HeroHealing,

		Count
	}

	/// <summary>
	/// Domestic is 0, Milittary 1 and Passive 2. HeroSkillCategory shares Domestic and Milittary at
	/// 0 and 1 but has Etc where this set has Passive.
	/// </summary>
	public enum HeroItemEffectCategory
	{
		None = -1,

		Domestic,
		Milittary,
		Passive
	}

	public enum HeroItemMovePopupType
	{
		None = -1,

		Move,
		Delete,

		Count
	}

	public enum HeroLockType
	{
		None = -1,

		Explore,
		Hero
	}

	/// <summary>
	/// Temple is 0, Draw 1, NPC 2 and Unique 3.
	/// </summary>
	public enum HeroSectionType
	{
		None = -1,

		Temple,
		Draw,
		NPC,
		Unique
	}

	public enum HeroSelectionType
	{
		None = -1,

		NoArmCorp
	}

	public enum HeroSkillCategory
	{
		None = -1,

		Domestic,
		Milittary,
		Etc
	}

	public enum HeroSkillTransPopupType
	{
		None = -1,

		Base,
		Advance
	}

	/// <summary>
	/// Ready is 0, followed by the three outcomes Perfect 1, Success 2 and Fail 3.
	/// </summary>
	public enum HeroSkillTransState
	{
        None = -1,

		Ready,
		Perfect,
		Success,
		Fail
	}

	/// <summary>
	/// The five skill kinds take 0 (HeroLordDomesticBuff) to 4 (HeroOwnActive).
	/// </summary>
	public enum HeroSkillType
	{
		None = -1,

		HeroLordDomesticBuff,
		HeroCommanderBuff,
		HeroOwnPassive,
		HeroCollaboPassive,
		HeroOwnActive
	}

	/// <summary>
	/// The eight coefficient kinds take 0 (HitPointCoef) to 7 (BattlePassiveCoef).
	/// </summary>
	public enum HeroStatCoefType
	{
		None = -1,

		HitPointCoef,
		AttackPointCoef,
		LightArmorPointCoef,
		HeavyArmorPointCoef,
		MagicArmorPointCoef,
		MovingPointCoef,
		DomesticPointCoef,
		BattlePassiveCoef
	}

	/// <summary>
	/// String is set to 0, FmIDFormat to 1 and MessageFormat to 2; String is the default.
	/// </summary>
	public enum HistoryNameType
	{
		String = 0,

		FmIDFormat = 1,

		MessageFormat = 2
	}

	// Hero END //

    // Info START // 

	public enum InfoUpdateType
	{
		/// <summary>
		/// The nine update kinds take 0 (ShopItem) to 8 (Message), and there is no Count.
		/// </summary>
		None = -1,

		ShopItem,
		TerrResource,
		Quest,
		UserInfo,
		RandomHero,
		UserVIPEffect,
		TerrArmUnit,
		RandomItem,
		Message
	}

    // Info END // 

	// Item START //

	public enum ItemAttribute
	{
		/// <summary>
		/// NoAttribute at 0 is separate from None at -1, so a zero-initialized attribute is
		/// NoAttribute. The elements follow as Light 1, Fire 2, Water 3, Earth 4, Wind 5, the same
		/// order as the ItemAttr keys in ButtonStringType.
		/// </summary>
		None = -1,

		NoAttribute,
		Light,
		Fire,
		Water,
		Earth,
		Wind
	}

	public enum ItemButtonOption
	{
		None = -1,

		WareHouse,
	}

	/// <summary>
	/// The nine actions take 0 (Equip) to 8 (Decomp). The blank line after Storage does not restart
	/// numbering, so SendHero is 3.
	/// </summary>
	public enum ItemButtonType
	{
		None = -1,

		Equip,
		Unequip,
		Storage,

		SendHero,
		Use,
		Drop,
		Close,
		Enchant,
		Decomp,
	}

	/// <summary>
	/// Equipment is 0, Item 1 and Material 2, so a zero-initialized category is Equipment.
	/// </summary>
	public enum ItemCategory
	{
		None = -1,

		Equipment,
		Item,
		Material,
	}

	/// <summary>
	/// Fire is 0, Light 1, Water 2, Wind 3, Earth 4, Diamond 5 and Count 6. This element order
	/// matches neither ItemAttribute nor GuildResourceType, so an enchant resource cannot be
	/// obtained from either by cast.
	/// </summary>
	public enum ItemEnchantResourceType
	{
		None = -1,

		Fire,
		Light,
		Water,
		Wind,
		Earth,
		Diamond,
		Count
	}

	/// <summary>
	/// Normal is pinned at 0 and is the default. Special 1, Rare 2, Unique 3 and Legend 4 rise in
	/// declared order, so grade &gt;= Rare covers Rare, Unique and Legend.
	/// </summary>
	public enum ItemGrade
	{
		Normal = 0,

		Special,
		Rare,
		Unique,
		Legend,
	}

	/// <summary>
	/// Drop is 0, Decompose 1, SendHero 2 and Count 3.
	/// </summary>
	public enum ItemManagePopupType
	{
		None = -1,

		Drop,
		Decompose,
		SendHero,

		Count
	}

	/// <summary>
	/// Item is 0 and the default, then Point 1, Unit 2, Resource 3 and Essence 4.
	/// </summary>
	public enum ItemRewardItemType
	{
		Item = 0,

		Point,
		Unit,
		Resource,
		Essence
	}

	/// <summary>
	/// Item is 0, Territory 1, AllTerritory 2, UserInfo 3 and Message 4. ShopItemRangeType has
	/// CurrTerritory 0, AllTerritory 1 and User 2, one lower than the matching members here, so
	/// AllTerritory is 2 here and 1 there.
	/// </summary>
	public enum ItemRewardPosition
	{
		Item = 0,

		Territory,
		AllTerritory,
		UserInfo,
		Message
	}

	/// <summary>
	/// Equiped is 0, Inventory 1 and Storage 2.
	/// </summary>
	public enum ItemStoreType
	{
		None = -1,

		Equiped,
		Inventory,
		Storage
	}

	/// <summary>
	/// The twenty-three wearable kinds take 0 (Helmet) to 22 (Rock). Then the numbering jumps to
	/// 100 for Message, followed by Period 101, InfinityBuff 102, RandomItem 103, RandomHero 104
	/// and CallSpecial 105, leaving 23 to 99 unnamed.
	/// </summary>
	public enum ItemType
	{
		None = -1,

		Helmet,
		Cap,
		Necklace,
		Cape,
		Earring,
		Ring,
		LightArmor,
		HeavyArmor,
		Lob,
		Gloves,
		Vehicle,
		Belt,
		Sword,
		Spear,
		Bow,
		Club,
		Magic,
		Shield,
		Arrow,
		Shoes,
		Dagger,
        Ride,
        Rock,

		Message = 100,
		Period,
		InfinityBuff,
		RandomItem,
		RandomHero,
		CallSpecial,
	}

	// Item END //

	// Kakao START //

	public enum KakaoFriendsType
	{
		None = -1,

		Invite,

		Count
	}

	/// <summary>
	/// These result codes have explicit values. SUCCESS is the only 0, and every other code is
	/// negative. The members are not in numeric order, and a code that is not listed still converts
	/// to this type without error, with ToString giving its digits.
	/// </summary>
	public enum KakaoSendPaymentCode
	{
		SUCCESS = 0,
		SERVER_ERROR = -500,
		NOT_EXIST_USER = -10,
		MAINTENANCE = -9798,
		PARAMETER = -300,
		WRONG_FORMAT = -401
	}

	/// <summary>
	/// SUCCESS is 0, but the failures mix one positive code with negative ones, so a test such as
	/// code &lt; 0 misses UNAUTHORIZED. SERVER_ERROR has the same -500 as in KakaoSendPaymentCode.
	/// </summary>
	public enum KakaoTokenCheckCode
	{
		SUCCESS = 0,
		UNAUTHORIZED = 401,
		UNREGISTERED_USER = -13,
		SERVER_ERROR = -500
	}

	// Kakao END //

	// Kingdom START // 

	public enum KingdomActionFlag
	{
		/// <summary>
		/// Incoming is set to 0 and Outgoing to 1, so a zero-initialized flag reads Incoming.
		/// </summary>
		None = -1,

		Incoming = 0,
		Outgoing = 1,
	}

	public enum KingdomActionPopupType
	{
		None = -1,

		Corps,
		Resource
	}

	/// <summary>
	/// The twenty actions take 0 (Attack) to 19 (LostBase), and Count is 20. The blank lines before
	/// the last five do not change numbering, so DispatchBack is 15.
	/// </summary>
	public enum KingdomActionType
	{
		None = -1,

		Attack,
		Scouting,
		Convoy,
		Moving,
		Settlement,
		Dispatch,
		Visit,
		Trade,
		Recruiting,
		Harvest,
		QuickSlot,
		Exploration,
		Training,
		ResVilAbandon,
		TerritoryAbandon,

		DispatchBack,

		CallHellArmUnit,

		Capture,

		TotalExploration,

		LostBase,

		Count
	}

	/// <summary>
	/// Active is set to 0 and InActive to 1, and Active is the default.
	/// </summary>
	public enum KingdomInactiveFlag
	{
		Active = 0,
		InActive = 1
	};

	/// <summary>
	/// Empty is 0, Mine 1, Other 2, Curr 3 and Count 4. KingdomLandInfoType keeps Empty, Mine and
	/// Other at 0 to 2 for territories but puts TerritoryOtherAbnormal at 3, so Curr 3 casts to
	/// TerritoryOtherAbnormal, not to TerritoryCurrentNormal 4.
	/// </summary>
	public enum KingdomLandHoldingType
	{
		None = -1,

		Empty,
		Mine,
		Other,
		Curr,

		Count
	};

	/// <summary>
	/// Land00 to Land41 are 0 to 41, and Count is 42. Land100 and Land101 are declared after Count
	/// at 100 and 101, so a loop from 0 to Count never reaches them, and an array sized by Count
	/// cannot be indexed by them.
	/// </summary>
	public enum KingdomLandIndex
	{
		None = -1,

		Land00 = 0,
		Land01,
		Land02,
		Land03,
		Land04,
		Land05,
		Land06,
		Land07,
		Land08,
		Land09,
		Land10,
		Land11,
		Land12,
		Land13,
		Land14,
		Land15,
		Land16,
		Land17,
		Land18,
		Land19,
		Land20,
		Land21,
		Land22,
		Land23,
		Land24,
		Land25,
		Land26,
		Land27,
		Land28,
		Land29,
		Land30,
		Land31,
		Land32,
		Land33,
		Land34,
		Land35,
		Land36,
		Land37,
		Land38,
		Land39,
		Land40,
		Land41,

		Count,

		Land100 = 100,
		Land101
	};

	/// <summary>
	/// Territory states take 0 to 4 and shrine states 5 to 9, in the same order (Empty, Mine,
	/// OtherNormal, OtherAbnormal, Current). A shrine value is therefore the territory value plus
	/// 5: TerritoryOtherAbnormal 3 pairs with ShrineOtherAbnormal 8. The single kinds follow at 10
	/// to 16.
	/// </summary>
	public enum KingdomLandInfoType
	{
		None = -1,

		TerritoryEmptyNormal,
		TerritoryMineNormal,
		TerritoryOtherNormal,
		TerritoryOtherAbnormal,
		TerritoryCurrentNormal,

		ShrineEmptyNormal,
		ShrineMineNormal,
		ShrineOtherNormal,
		ShrineOtherAbnormal,
		ShrineCurrentNormal,

		CrackNormal,
		CrackAbnormal,

		VilsNormal,

		ExplorationNormal,

		MilitaryGarrisonNormal,

		BeginnerNormal,

		AbandonTerritoryAbnormal,
	}

	public enum KingdomLandState
	{
		None = -1,

		Normal,
		Abnormal
	};

	/// <summary>
	/// The fifteen land kinds take 0 (Territory) to 14 (AbandonTerritory). The five Vil kinds sit
	/// together at 3 to 7, and there is no Count.
	/// </summary>
	public enum KingdomLandType
	{
		None = -1,

		Territory,
		Shrine,
		Crack,
		MarketVil,
		MineVil,
		LoggingVil,
		TradingVil,
		FarmVil,
		Exploration,
		Training,
		ResVilAbandon,
		MilitaryGarrison,
		Hell,
		BigCrack,
		AbandonTerritory
	}

	/// <summary>
	/// Beginner is 0 and Real 1, so a zero-initialized value is Beginner.
	/// </summary>
	public enum KingdomType 
	{
		None = -1,

		Beginner,
		Real
	}

	// Kingdom END //

	// Laboratory START // 

	public enum LaboratoryInfoType
	{
		/// <summary>
		/// State is 0, BasicTech 1, IndustrialTech 2, MilitaryTech 3 and Count 4. TechCategory
		/// gives the three shared names the same 1 to 3 and has QuestTech at 0 where this set has
		/// State.
		/// </summary>
		None = -1,

		State,
		BasicTech,
		IndustrialTech,
		MilitaryTech,

		Count
	}

    // Laboratory END // 

    // Login START // 

	public enum LoginSceneSound
	{
		/// <summary>
		/// There is one track, at 0, so Count is 1.
		/// </summary>
		None = -1,
		BGM_LoginScene,

		Count,
	}

	/// <summary>
	/// The six login kinds take 0 (GuestID) to 5 in declared order, so a zero-initialized value is
	/// GuestID, not None.
	/// </summary>
	public enum LoginType
	{
		None = -1,

		GuestID,
		BrirevanID,
		KakaoID,
		GooglePlayID,
		GameCenterID,
		FacebookID
	}

    // Login END //

    // Logo START // 

	public enum LogoSceneSound
	{
		/// <summary>
		/// EFM_Logo is 0, so Count is 1.
		/// </summary>
		None = -1,

		EFM_Logo,

		Count
	}

    // Logo END // 


	// Manage SEART // 

	public enum ManageBoardType
	{
		/// <summary>
		/// Common is 0, Event 1 and CRM 2.
		/// </summary>
		None = -1,

		Common,
		Event,
		CRM
	}

    // Manage END // 

    // Market START // 

	public enum MarketInfoType
	{
		/// <summary>
		/// State is 0, BuyResource 1, SellResource 2, MarketResource 3 and Count 4.
		/// TaxOfficeInfoType also has BuyResource and SellResource, but at 2 and 3.
		/// </summary>
		None = -1,

		State,
		BuyResource,
		SellResource,
		MarketResource,

		Count
	}

	/// <summary>
	/// This set has a hole. The first two stores are 0 and 1, the third is pinned at 3, and the
	/// last two follow at 4 and 5, so 2 is unnamed.
	/// </summary>
	public enum MarketType
	{
		None = -1,

		AppleStore = 0,
		GooglePlay,
		OneStore = 3,
		Gameroom,
		Amazon
	}

    // Market END // 

	// Mercenary SEART // 

	public enum MercenaryRecruitType
	{
		None = -1,

		Recruit,

		Count
	}

    // Mercenary END // 

    // Message START // 

	public enum MessageGiftState
	{
		/// <summary>
		/// Before is 0 and After 1, so a zero-initialized state is Before.
		/// </summary>
		None = -1,
		Before,
		After,
	}

	public enum MessageGiftType
	{
        None = -1,
	}

	/// <summary>
	/// Normal is 0 and Important 1. MessageListType has Write at 0, so its Normal and Important are
	/// one higher, at 1 and 2.
	/// </summary>
	public enum MessageGroupType 
	{
		None = -1,

		Normal,
		Important,
	}

	/// <summary>
	/// The twenty-eight image kinds take 0 (BattleDraw) to 27 (Hearsay). The first three match
	/// BattleResultType's Draw, Win and Lose. BattleGreatWin to BattleDisgracefulLose sit at 22 to
	/// 25, so BattleResultType values 3 to 6 map here by adding 19: GreatWin 3 becomes 22.
	/// </summary>
	public enum MessageImageType
	{
		None = -1,

		BattleDraw,
		BattleWin,
		BattleLose,
		Resource,
		ArmTake,
		Relaxation,
		Reputation,
		ExplorerFail,
		ArmLost,
		Trade,
		Convoy,
		Moving,
		SettlementSuccess,
		SettlementFail,
		CrackDestroyed,
		ScoutingFail,
		/// <summary>
		/// The four scouting success grades take 16 to 19 in the order More, Normal, Great,
		/// Perfect.
		/// </summary>
		ScoutingSuccessMore,
		ScoutingSuccessNormal,
		ScoutingSuccessGreat,
		ScoutingSuccessPerfect,
		Dispatch,
		AllExplore,
		BattleGreatWin,
		BattleTacticalWin,
		BattleTacticalLose,
		BattleDisgracefulLose,
		ShrineExploreResult,
		Hearsay
	}

	/// <summary>
	/// ArmUnit is 0 and Exp 1, the same numbers as in MessageItemType.
	/// </summary>
	public enum MessageItemArmType
	{
		ArmUnit = 0,
		Exp = 1
	}

	/// <summary>
	/// Reputation to HeroItem take 0 to 7, in MessageItemType's order but lower by 6: Fire is 3
	/// here and 9 in MessageItemType. Water to Earth, at 2 to 6, match GuildResourceType's numbers.
	/// </summary>
	public enum MessageItemBootyType
	{
		Reputation = 0,
		Dia,
		Water,
		Fire,
		Light,
		Wind,
		Earth,
		HeroItem
	}

	/// <summary>
	/// Gold is 0, Food 1, Wood 2 and Iron 3. The same four are 2 to 5 in MessageItemType and
	/// QuestRewardType, so add 2, and 100 to 103 in ShopItemType, so add 100.
	/// </summary>
	public enum MessageItemResourceType
	{
		Gold = 0,
		Food,
		Wood,
		Iron
	}

	/// <summary>
	/// This is the combined list of the three sets above: arm entries at 0 and 1, resources at 2 to
	/// 5 (MessageItemResourceType plus 2) and booty at 6 to 13 (MessageItemBootyType plus 6).
	/// Reordering members here breaks all three offsets.
	/// </summary>
	public enum MessageItemType
	{
		None = -1,

		ArmUnit = 0,
		Exp,
		Gold,
		Food,
		Wood,
		Iron,
		Reputation,
		Dia,
		Water,
		Fire,
		Light,
		Wind,
		Earth,
		HeroItem
	}

	/// <summary>
	/// Normal is set to 0 and Keep to 1, so a zero-initialized flag is Normal.
	/// </summary>
	public enum MessageKeepFlag
	{
		Normal = 0,
		Keep = 1
	}

	/// <summary>
	/// Write is 0, Normal 1, Important 2, Keep 3 and Count 4.
	/// </summary>
	public enum MessageListType
	{
		None = -1,

		Write,
		Normal,
		Important,
		Keep,

		Count
	}

	/// <summary>
	/// ShrineExplore is 0, ReqFamily 1, InviteGuild 2 and DiplomacyGuild 3.
	/// </summary>
	public enum MessageReqType
	{
		None = -1,

		ShrineExplore,
		ReqFamily,
		InviteGuild,
		DiplomacyGuild
	}

	/// <summary>
	/// New is set to 0 and Listed to 1, and Old takes 2 implicitly. ChattingMessageState has Old at
	/// 1.
	/// </summary>
	public enum MessageState
	{
		None = -1,

		New = 0,
		Listed = 1,
		Old
	}

	/// <summary>
	/// These are keys for message texts, numbered in declared order from TutorialMainMessage at 0.
	/// The section comments inside do not affect numbering. Most keys come in Title and Message
	/// pairs, but each is a separate member, and a pair's values are consecutive only where the two
	/// are declared next to each other. Any key inserted before the end renumbers every later key.
	/// </summary>
	public enum MessageStringType
	{
		None = -1,

		// 튜토리얼
		TutorialMainMessage,
		TutorialSubMessage,

		// 메인 시작
		LoadingServerInfoMessage,
		ConnectServerMessage,
		LoadingCodeDataMessage,
		LoadingBundleDataMessage,
		LoadingGameDataMessage,
		LoadingKakaoInitialize,
		LoadingKakaoLogin,
		LoadingKakaoGetMyInfo,
		LoadingKakaoGetFriendInfo,
        LoadingGoogleLogin,

		NewVersionCheckTitle,
		NewVersionCheckMessage,
		DownloadBundleDataTitle,
		DownloadBundleDataMessage,
		DownloadingBundleDataMessage,
		WelcomeToMessage,
		ProvisionAgreeTitle,
		ProvisionAgreeMessage,
		ServerSelectionTitle,
		ServerSelectionMessage,
		CreateIDInfoTipMessage,
		CreateIDInfoEmailMessage,
		CreateIDInfoPasswordMessage,
		CustomerTipMessage,
		CantFoundResCodeTitle,
		CantFoundResCodeMessage,
		LoginErrorTitle,
		LoginEmptyID,
		LoginEmptyPW,
		LoginNOID,
		LoginNOPW,
		LoginNONEWID,
		LoginServerError,
		LoginTokenError,
		LogoutConfirmTitle,
		LogoutConfirmMessage,
		LogoutErrorTitle,
		OptAlarmSupportAlertTitle,
		OptAlarmSupportAlertMessage,
		ChangeServerConfirmTitle,
		ChangeServerConfirmMessage,
		CantLoadLanguageTitle,
		CantLoadLanguageMessage,
		CantChangeLanguageTitle,
		CantChangeLanguageMessage,
		FailChangeLanguageTitle,
		FailChangeLanguageMessage,
		QuitGameConfirmTitle,
		QuitGameConfirmMessage,
		LeaveGameConfirmTitle,
		LeaveGameConfirmMessage,
		LeaveValidateMessage,
		LeaveValidateTip,
		LeaveValidate,
		LeaveValidateFailMessage,
		LeaveGameLastConfirmMessage,
		LeaveGameConfirmDetail,
		LeaveGameSuccessTitle,
		LeaveGameSuccessMessage,
		LeaveErrorTitle,
		InvalidInputTitle,
		InvalidInputMessage,
		InvalidInputFilterTitle,
		InvalidInputFilterMessage,
		InvalidAddrTitle,
		InvalidAddrMessage,
		InvalidAddrBeginnerTitle,
		InvalidAddrBeginnerMessage,
		InvalidAddrBeginner,
		InvalidNickNameTitle,
		InvalidNickNameMessage,
		/// <summary>
		/// InputCharLengthMessage and InputCharLengthMessaeg are two distinct members one apart in
		/// value, as are the two InputContents keys, so each name is its own key.
		/// </summary>
		InputCharLengthMessage,
		InputCharLengthMessaeg,
		InputContentsMessage,
		InputContentsMessaeg,
		AlreadyExistedIDTitle,
		AlreadyExistedIDMessage,
		AlreadyExistedNickTitle,
		AlreadyExistedNickMessage,
		CantSameNickTitle,
		CantSameNickMessage,
		CantSameTerrTitle,
		CantSameTerrMessage,
		ChangeNickSuccessTitle,
		ChangeNickSuccessMessage,
		ChangeTerrSuccessTitle,
		ChangeTerrSuccessMessage,
		CreateGameIDSuccessTitle,
		CreateGameIDSuccessMessage,
		ChangeGameIDInfoSuccessTitle,
		ChangeGameIDInfoSuccessMessage,
		ChangeAccountSuccessTitle,
		ChangeAccountSuccessMessage,
		FacebookInvitationTitle,
		FacebookInvitationMessage,
		FacebookInvitationMaxCountTitle,
		FacebookInvitationMaxCountMessage,
		FacebookInvitationNotLoginTitle,
		FacebookInvitationNotLoginMessage,
		FacebookInviteSuccessMessage,
		FacebookLoginErrorMessage,
		FacebookInviteErrorMessage,
		GuestLoginTitle,
		GuestLoginMessage,
		KakaoGuestModeTitle,
		KakaoGuestModeMessage,
		KakaoErrorMessage,
		KakaoMessageSuccess,
		KakaoMessageInternalError,
		KakaoMessageInvalidParam,
		KakaoMessageNotSupportedAPI,
		KakaoMessageBlockedAction,
		KakaoMessageAccessDenied,
		KakaoMessageExceedLimit,
		KakaoMessageNotExistApp,
		KakaoMessageInvalidToken,
		KakaoMessageInvalidScope,
		KakaoMessageNotRegisteredOrigin,
		KakaoMessageNeedToAgeAuthentication,
		KakaoMessageUnderAgeLimit,
		KakaoMessageNotExistDeveloper,
		KakaoMessageAuthError,
		KakaoMessageClientError,
		KakaoMessageUndifinedError,
		KakaoMessageMaintenance,
		KakaoMessageNotRegisteredUser,
		KakaoMessageAlreadyRegisteredUser,
		KakaoMessageNotExistKakaoAccount,
		KakaoMessageNotRegisteredPropertyKey,
		KakaoMessageNotExistKakaotalkUser,
		KakaoMessageNotFriend,
		KakaoMessageNotSupportedOS,
		KakaoMessageMsgDisabled,
		KakaoMessageMsgSenderReceiverMonthly,
		KakaoMessageMsgSenderDaily,
		KakaoMessageNotExistKakaoStoryUser,
		KakaoMessageExceedMaxUploadSize,
		KakaoMessageExecutionTimedOut,
		KakaoMessageExceedMaxUploadNumber,
		KakaoMessageNotExistPushToken,
		KakaoMessageIllegalArgument,
		KakaoMessageMissConfiguration,
		KakaoMessageCanceledOperation,
		KakaoMessageAuthorizationFailed,
		KakaoInviteFriendTitle,
		KakaoInviteFriendNotSelectedMessage,
		KakaoInviteFriendSendMessage,
		KakaoInviteFriendsSendMessage,
		KakaoInviteFriendTodayLimitMessage,
		KakaoInviteFriendNoFriendsMessage,
		KakaoInviteFriendSendSuccessMessage,
		KakaoInviteFriendsSendSuccessMessage,
		KakaoInviteFriendSendBlockedMessage,
		KakaoInviteFriendSendAlreadyMessage,
		KakaoInviteFriendRewardMessage,
		KakaoCantMoreInviteFriendsMessage,
		KakaoCantDailyLimitInviteFriendsMessage,
		KakaoEmptyInviteFriendsMessage,
		CodeDataErrorTitle,
		CodeDataErrorMessage,
		QuestNoConditionMessage,
		QuestNoRewardMessage,
		BuyItemConfirmTitle,
		BuyItemConfirmMessage,
		BuyItemBuilding1,
		BuyItemResearch1,
		BuyItemArmUnitDrill1,
		BuyItemBuilding2,
		BuyItemResearch2,
		BuyItemArmUnitDrill2,
		BuySpecialItemConfirmMessage,
		BuyItemDiaConfirmTitle,
		BuyItemDiaConfirmMessage,
		BuyItemAlreadyBoughtTitle,
		BuyItemAlreadyBoughtMessage,
		BuyItemSucceedMessage,
		BuyItemLackDiamondTitle,
		BuyItemLackDiamondMessage,
		BuyItemLackBuyDiamondTitle,
		BuyItemLackBuyDiamondMessage,
		BuyItemFailShieldTitle,
		BuyItemFailShieldMessage,
		BuyItemFailShieldRestrictMessage,
		BuyItemFailShieldRestrict2Message,
		BuyItemFailAlreadyTitle,
		BuyItemFailAlreadyMessage,
		BuyItemFailCountOverTitle,
		BuyItemFailCountOverMessage,
		BuyItemFailBeginnerTitle,
		BuyItemFailBeginnerMessage,
		BuyItemFailPremiumQuestTitle,
		BuyItemFailPremiumQuestMessage,
		BuyItemFailShrineTitle,
		BuyItemFailShrineMessage,
		BuyItemFailShrinePkgMessage,
		BuyResourceConfirmTitle,
		BuyResourceConfirmMessage,
		BuyResourceSucceedMessage,
		BuyResourceLackResourceTitle,
		BuyResourceLackResourceMessage,
		BuyCashItemDoubleEventTitle,
		BuyCashItemDoubleEventMessage,
		BuyCashItemInvalidTitle,
		BuyCashItemInvalidMessage,
		BuyCashItemServerErrorTitle,
		BuyCashItemServerErrorMessage,
		BuyCashItemNTErrorTitle,
		BuyCashItemNTErrorMessage,
		BuyCashItemCanceledMessage,
		BuyCashItemInfoFailMessage,
		BuyCashItemNaverNotInitTitle,
		BuyCashItemNaverNotInitMessage,
		BuyCashItemNaverNotLoginTitle,
		BuyCashItemNaverNotLoginMessage,
		ExceedMsgKeepCountTitle,
		ExceedMsgKeepCountMessage,
		MessageSendSucceededMessage,
		MessageListGiftSucceededMessage,
		NoInfoArmUnitMessage,
		NoInfoArmHealingMessage,
		NoInfoHeroMessage,
		NoInfoTempleHeroMessage,
		NoInfoHealingHeroMessage,
		NoInfoExplorationHeroMessage,
		NoInfoDispatchingHeroMessage,
		NoInfoMovableHeroMessage,
		NoInfoTechnologyMessage,
		NoInfoCompTechnologyMessage,
		NoInfoInactiveTechnologyMessage,
		NoInfoTerritoryMessage,
		NoInfoResVilMessage,
		NoInfoShrineMessage,
		NoInfoTradeMessage,
		NoInfoTradePromoMessage,
		NoInfoTradeTaxMessage,
		NoInfoTradeHistoryMessage,
		NoInfoCommunityMessage,
		NoInfoFamilyDataMessage,
		NoInfoFacebookMessage,
		NoInfoShopItemMessage,
		NoInfoMarketItemMessage,
		NoInfoMovingCorpsMessage,
		NoInfoUserMessageMessage,
		NoInfoKeepMessageMessage,
		NoInfoGuildDataMessage,
		NoInfoMyGuildDataMessage,
		NoInfoMyGuildRankingMessage,
		NoInfoGuildSearchDataMessage,
		NoInfoGuildMemberDataMessage,
		NoInfoGuildMemberRequestDataMessage,
		NoInfoGuildDiplomacyDataMessage,
		NoInfoGuildDependencyDataMessage,
		NoInfoGuildInviteDataMessage,
		NoInfoRankingDataMessage,
		NoInfoPrevMessage,
		NoInfoNextMessage,
		NoInfoQuestListMessage,
		NoInfoReplayListMessage,
		UserRecvMessageTitleNickname,
		UserSendedMessageTitleNickname,
		BeginnerGoingWorldTitle,
		BeginnerGoingWorldMessage,
		UnderConstruction,
		UnderConstructionInfo,
		UnderConstructionInfoWithTitle,
		UnderDrilling,
		UnderDrillingInfo,
		UnderResearching,
		UnderResearchingInfo,
		UnderResearchingInfoWithTitle,
		UnderHealing,
		UnderHealingInfo,
		UnderTrading,
		UnderItemUsing,
		DoDrill,
		DoRecruit,
		DoDeployment,
		ImmediateTaskConfirmTitle,
		ImmediateTastConfirmMessage,
		DestroyBuildingTitle,
		DestroyBuildingMessage,
		DestroyBuilding2Message,
		LackResourcesTitle,
		LackResourcesMessage,
		LackResourcesConfirmTitle,
		LackResourcesConfirmMessage,
		CantBuyResourcesTitle,
		CantBuyResourcesMessage,
		LackTradeGoodsTitle,
		LackTradeGoodsMessage,
		CollectTradeGoldTitle,
		NoTradePostMessage,
		LackCollectTradeGoldMessage,
		LackDiamondTitle,
		LackDiamondMessage,
		LackDiamondConfirmTitle,
		LackDiamondConfirmMessage,
		LackTempleFreeUpdateTitle,
		LackTempleFreeUpdateMessage,
		LackHeroDrillTitle,
		LackHeroDrillMessage,
		LackItemTitle,
		LackItemMessage,
		LackConditionsTitle,
		LackConditionsMessage,
		LackReputationCallHellArmUnitTitle,
		LackReputationCallHellArmUnitMessage,
		LackBuildingCondition,
		LackResearchCondition,
		NotStartNextLevel,
		NotStartBuilding,
		NotStartResearch,
		MaxLevelBuilding,
		MaxLevelResearch,
		MaxLevelResearchDesc,
		InvalidTargetTitle,
		InvalidTargetMessage,
		DuplicateHeroMessage,
		CantShrineRecevedPostMessage,
		AlreadyExistedTitle,
		AlreadyExistedMessage,
		ExceedMaxLevelTitle,
		ExceedMaxLevelMessage,
		ExceedConstructionLineTitle,
		ExceedConstructionLineMessage,
		ExceedConstructionLineConfirmTitle,
		ExceedConstructionLineConfirmMessage,
		ExceedArmUnitDrillLineTitle,
		ExceedArmUnitDrillLineMessage,
		ExceedArmUnitDrillLineConfirmTitle,
		ExceedArmUnitDrillLineConfirmMessage,
		ExceedResearchLineTitle,
		ExceedResearchLineMessage,
		ExceedResearchLineConfirmTitle,
		ExceedResearchLineConfirmMessage,
		ExceedHealingLineTitle,
		ExceedHealingLineMessage,
		ArmHealingSucceedMessage,
		AlreadyHiredHeroTitle,
		AlreadyHiredHeroMessage,
		NewHeroMessage,
		NewHeroTip,
		HeroChangeConfirmTitle,
		HeroChangeConfirmMessage,
		HeroCountPlusConfirmTitle,
		HeroCountPlusConfirmMessage,
		HeroCountPlusSuccessMessage,
		ExceedHiringHeroCountTitle,
		ExceedHiringHeroCountMessage,
		CantUnhireLordHeroTitle,
		CantUnhireLordHeroMessage,
		CantUnhireDefaultHeroTitle,
		CantUnhireDefaultHeroMessage,
		TradeSkillOnlyDiaHeroMessage,
		CantUnhireUniqueHeroTitle,
		CantUnhireUniqueHeroMessage,
		TradeSkillOnlyDiaUniqueHeroMessage,
		CantLockHeroTitle,
		CantLockHeroMessage,
		UnhireHeroConfirmTitle,
		UnhireHeroConfirmMessage,
		UnhireHeroSuccessMessage,
		UnionHeroConfirmTitle,
		UnionHeroConfirmMessage,
		UnionHeroSuccessMessage,
		HeroListUpdateTitle,
		HeroListUpdateMessage,
		TempleHighGradeHeroTitle,
		TempleHighGradeHeroMessage,
		TempleFreeUpdateTitle,
		TempleFreeUpdateMessage,
		HeroStatResetTitle,
		HeroStatResetMessage,
		HeroStatResetSuccessTitle,
		HeroStatResetSuccessMessage,
		MovingHeroStatResetTitle,
		MovingHeroStatResetMessage,
		HeroSkillSelectTitle,
		HeroSkillTransSelectMessage,
		HeroSkillTargetSelectMessage,
		HeroSkillInvalidEmptyTitle,
		HeroSkillInvalidEmptyMessage,
		HeroSkillInvalidTransTypeTitle,
		HeroSkillInvalidTransTypeMessage,
		HeroSkillTransGreateTitle,
		HeroSkillTransGreateMessage,
		HeroSkillTransGoodTitle,
		HeroSkillTransGoodMessage,
		HeroSkillTransBadTitle,
		HeroSkillTransBadMessage,
		HeroSkillTransConfirmTitle,
		HeroSkillTransConfirmMessage,
		HeroSkillTransConfirmGoldMessage,
		HeroSkillTransConfirmDiaMessage,
		HiringLordWaitingTitle,
		HiringLordWaitingMessage,
		CancelTradeConfirmTitle,
		CancelTradeConfirmMessage,
		AbandonResVilConfirmTitle,
		AbandonResVilConfirmMessage,
		AbandonTerritoryConfirmTitle,
		AbandonTerritoryConfirmMessage,
		AbandonShrineConfirmTitle,
		AbandonShrineConfirmMessage,
		AbandonConfirm2Message,
		AbandonPrimaryTerritoryTitle,
		AbandonPrimaryTerritoryMessage,
		ChangePrimaryTerritoryConfirmTitle,
		ChangePrimaryTerritoryConfirmMessage,
		ChangePrimaryTerritorySuccessTitle,
		ChangePrimaryTerritorySuccessMessage,
		ChangePrimaryTerritoryWaitingTitle,
		ChangePrimaryTerritoryWaitingMessage,
		QuestRewardDiaConfirmTitle,
		QuestRewardDiaConfirmMessage,
		QuestAbandonConfirmTitle,
		QuestAbandonConfirmMessage,
		ActionAlreadyConfirmTitle,
		ActionAlreadyConfirmMessage,
		ActionAttackNeighborConfirmTitle,
		ActionAttackNeighborConfirmMessage,
		ActionAttackShieldConfirmTitle,
		ActionAttackShieldConfirmMessage,
		ActionAttackShieldConfirmNewMessage,
		ActionAttackAllianceGuildConfirmTitle,
		ActionAttackAllianceGuildConfirmMessage,
		ActionAttackPeaceGuildConfirmTitle,
		ActionAttackPeaceGuildConfirmMessage,
		ActionAttackDependencyGuildAlertTitle,
		ActionAttackDependencyGuildAlertMessage,
		ActionAttackMasterGuildAlertTitle,
		ActionAttackMasterGuildAlertMessage,
		ActionAttackGuildMemberAlertTitle,
		ActionAttackGuildMemberAlertMessage,
		ActionBackConfirmTitle,
		ActionBackConfirmMessage,
		DispatchBackConfirmTitle,
		DispatchBackConfirmMessage,
		SettlementIntervalConfirmTitle,
		SettlementIntervalConfirmMessage,
		SettlementIntervalResetConfirmTitle,
		SettlementIntervalResetConfirmMessage,
		SettlementIntervalResetSuccessMessage,
		ShrineIntervalConfirmTitle,
		ShrineIntervalConfirmMessage,
		ShrineIntervalResetConfirmTitle,
		ShrineIntervalResetConfirmMessage,
		ShrineIntervalResetSuccessMessage,
		ShrineTaxRateInvalidTitle,
		ShrineTaxRateInvalidMessage,
		ShrineTaxRateSuccessMessage,
		ShrineNoticeConfirmTitle,
		ShrineNoticeConfirmMessage,
		ShrineNoticeSuccessMessage,
		ShrinePromoConfirmTitle,
		ShrinePromoConfirmMessage,
		ShrinePromoAlreadyMessage,
		ShrinePromoSuccessMessage,
		ShrinePromoExtensionConfirmTitle,
		ShrinePromoExtensionConfirmMessage,
		ShrinePromoExtensionSuccessMessage,
		ShrinePromoEditConfirmTitle,
		ShrinePromoEditConfirmMessage,
		ShrinePromoEditSuccessMessage,
		ShrinePromoEditFailMessage,
		ShrinePromoCancelConfirmTitle,
		ShrinePromoCancelConfirmMessage,
		ShrinePromoCancelSuccessMessage,
		CantActionLordHeroTitle,
		CantActionLordHeroMessage,
		CantActionMultipleHeroTitle,
		CantActionMultipleHeroMessage,
		CantActionNoHeroTitle,
		CantActionNoHeroMessage,
		CantActionOwnAttackTitle,
		CantActionOwnAttackMessage,
		CantActionAttackTitle,
		CantActionAttackMessage,
		CantActionScoutingTitle,
		CantActionScoutingMessage,
		CantActionOthersTitle,
		CantActionOthersMessage,
		CantActionSelfTitle,
		CantActionSelfMessage,
		CantActionNotEmptyTitle,
		CantActionNotEmptyMessage,
		CantActionSettleShrineTitle,
		CantActionSettleShrineMessage,
		CantActionSettleCountTitle,
		CantActionSettleCountMessage,
		CantActionSettleStrongTitle,
		CantActionSettleStrongMessage,
		CantActionResVilCountTitle,
		CantActionResVilCountMessage,
		CantActionLackResourcesTitle,
		CantActionLackResourcesMessage,
		CantActionLackGoldTitle,
		CantActionLackGoldMessage,
		CantActionLackConvoyTitle,
		CantActionLackConvoyMessage,
		CantActionDispatchResTitle,
		CantActionDispatchResMessage,
		CantActionAllExploreResearchTitle,
		CantActionAllExploreResearchMessage,
		CantActionLockHeroTitle,
		CantActionLockHeroMessage,
		CantActionBankruptcyTitle,
		CantActionBankruptcyMessage,
		CantActionBankruptcyDispatchMessage,
		CantActionSettlementIntervalTitle,
		CantActionSettlementIntervalMessage,
		CantActionShrineIntervalTitle,
		CantActionShrineIntervalMessage,
		CantActionAttackDispatchTitle,
		CantActionAttackDispatchMessage,
		CantActionAttackDestroyedCrackTitle,
		CantActionAttackDestroyedCrackMessage,
		CantActionAttackDependencyTitle,
		CantActionAttackDependencyMessage,
		CantActionAttackGuildMemberTitle,
		CantActionAttackGuildMemberMessage,
		CantActionAbnormalDataTitle,
		CantActionAbnormalDataMessage,
		GuildCreateNotSelectMarkTitle,
		GuildCreateNotSelectMarkMessage,
		GuildCreateAlreadyTitle,
		GuildCreateAlreadyMessage,
		GuildCreateConfirmTitle,
		GuildCreateConfirmMessage,
		GuildCreateSuccessMessage,
		GuildCreateExistedNameTitle,
		GuildCreateExistedNameMessage,
		GuildCreateBankruptcyDetailMessage,
		GuildCreateBankruptcyMessage,
		GuildCreateMarkInvalidMessage,
		GuildJoinAlreadyTitle,
		GuildJoinAlreadyMessage,
		GuildJoinMaxMemberTitle,
		GuildJoinMaxMemberMessage,
		GuildCantJoinHold,
		GuildCantJoinAlreadyInvite,
		GuildCantJoinBankruptcy,
		GuildCantJoinBankruptcyUser,
		GuildCantJoinBankruptcyUserDetail,
		GuildJoinConfirmTitle,
		GuildJoinConfirmMessage,
		GuildJoinCancelConfirmTitle,
		GuildJoinCancelConfirmMessage,
		GuildApproveMaxMemberTitle,
		GuildApproveMaxMemberMessage,
		GuildLeaveConfirmTitle,
		GuildLeaveConfirmMessage,
		GuildForceOffConfirmTitle,
		GuildForceOffConfirmMessage,
		GuildJoinSuccessMessage,
		GuildJoinCancelSuccessMessage,
		GuildLeaveSuccessMessage,
		GuildJoinApproveSuccessMessage,
		GuildJoinRefuseSuccessMessage,
		GuildForceOffSuccessMessage,
		GuildChangeInfoSuccessMessage,
		GuildErrorAbnormalTitle,
		GuildErrorAbnormalMessage,
		GuildSetAppointTitle,
		GuildCantAppointChoice,
		GuildCantAppointMaster,
		GuildCantAppointMyself,
		GuildCantAppointManager,
		GuildSetMasterDelegateTitle,
		GuildSetMasterDelegateConfirm,
		GuildSetMasterDelegateSuccess,
		GuildCantMasterDelegateChoice,
		GuildCantMasterDelegateMyself,
		GuildMemberForceLeaveTitle,
		GuildMemberForceLeaveConfirm,
		GuildCantMemberForceLeaveChoice,
		GuildCantMemberForceLeaveMaster,
		GuildCantMemberForceLeaveMyself,
		GuildCantMemberForceLeaveManager,
		GuildInviteTitle,
		GuildInviteSuccess,
		GuildCantInviteNoLoad,
		GuildCantInviteAlreadyJoinReq,
		GuildCantInviteAlreadyJoin,
		GuildCantInviteAlreadyMember,
		GuildCantInviteInvalid,
		GuildCantInviteBankruptcy,
		GuildCantInviteBankruptcyUser,
		GuildAuthorityResignTitle,
		GuildAuthorityResignMessage,
		GuildAuthorityResignConfirm,
		GuildDismantlingTitle,
		GuildDismantlingMessage,
		GuildDismantlingConfirm,
		GuildCantDismantlingMember,
		GuildBankruptcyTitle,
		GuildBankruptcyMessage,
		GuildBankruptcyConfirm,
		GuildBankruptcyFailCoolDownWithLeftTime,
		GuildBankruptcyFailFirstWithLeftTime,
		GuildWithdrawalTitle,
		GuildWithdrawalConfirm,
		GuildWithdrawalConfirmDelegate,
		GuildWithdrawalConfirmDismantling,
		GuildNameChangeTitle,
		GuildNameChangeMessage,
		GuildNameChangeConfirm,
		GuildCantNameChangeSameName,
		GuildCantNameChangeAlreadyName,
		GuildCantNameChangeLackDia,
		GuildBuyMarkTitle,
		GuildBuyMarkConfirmTitle,
		GuildBuyMarkConfirmMessage,
		GuildBuyMarkConfirmMessage2,
		GuildBuyMarkSuccess,
		GuildBuyMarkUnknow,
		GuildBuyMarkAlready,
		GuildBuyMarkLackDia,
		GuildChangeMarkTitle,
		GuildChangeMarkConfirmTitle,
		GuildChangeMarkConfirmMessage,
		GuildChangeMarkSuccess,
		GuildChangeMarkCantBuy,
		GuildChangeMarkLackDia,
		GuildCantNoBuyMarkTitle,
		GuildCantNoBuyMarkMessage,
		GuildAuthorityDismissTitle,
		GuildAuthorityDismissMessage,
		GuildAuthorityDismissConfirm,
		GuildCantAuthorityDismissNoMember,
		GuildAuthorityAppoint,
		GuildAuthorityAppointManagerCheck,
		GuildAuthorityAppointTitle,
		GuildAuthorityAppointMessage,
		GuildCantAuthorityAppointInputName,
		GuildCantAuthorityAppointChoice,
		GuildCantAuthorityAppointNoChange,
		GuildCantAuthorityAppointNoMember,
		GuildJoinTitle,
		GuildJoinConfirmStart,
		GuildJoinConfirmStop,
		GuildActionTextFormatNormal,
		GuildActionTextFormatMember,
		GuildActionTextFormatUserCount,
		GuildActionTextEmpty,
		GuildActionTextRank,
		GuildCancelJoinTitle,
		GuildCancelJoinMessage,
		GuildInviteApproveTitle,
		GuildInviteApproveSuccess,
		GuildInviteApproveMessage,
		GuildCantInviteApproveInfo,
		GuildCantInviteApproveMaxMember,
		GuildCantInviteApproveAlreadyReq,
		GuildCantInviteApproveAlreadyJoin,
		GuildInviteRefuseTitle,
		GuildInviteRefuseSuccess,
		GuildInviteRefuseMessage,
		GuildInviteCancelTitle,
		GuildInviteCancelConfirm,
		GuildJoinApproveTitle,
		GuildJoinApproveConfirm,
		GuildJoinRefuseTitle,
		GuildJoinRefuseConfirm,
		GuildDonateTitle,
		GuildDonateInputResource,
		GuildDonateLackGoldMessage,
		GuildDonateConfirm,
		GuildDonateWithDiaConfirm,
		GuildDonateWithResConfirm,
		GuildDonateGoldConfirm,
		GuildDonateSuccess,
		GuildCantDonateDayOver,
		GuildCantDonateResource,
		GuildInviteFromChatTitle,
		GuildInviteFromChatMessage,
		GuildAskAllianceInfo,
		GuildAskAllianceSendMsg,
		GuildAskAllianceRecvMsg,
		GuildAskAllianceRefuseTitle,
		GuildAskAllianceRefuseMsg,
		GuildDemandPeaceInfo,
		GuildDemandPeaceSendMsg,
		GuildDemandPeaceRecvMsg,
		GuildDemandPeaceRefuseTitle,
		GuildDemandPeaceRefuseMsg,
		GuildDeclarationWarInfo,
		GuildDeclarationWarMsg,
		GuildDependencySendInfo,
		GuildDependencyRecvInfo,
		GuildDependencySendMsg,
		GuildDependencyRecvMsg,
		GuildDependencyRefuseTitle,
		GuildDependencyRefuseMsg,
		GuildCancelPeaceTreatyInfo,
		GuildCancelPeaceTreatyMsg,
		GuildRenounceAnAllianceInfo,
		GuildRenounceAnAllianceMsg,
		GuildArmisticeInfo,
		GuildArmisticeSendMsg,
		GuildArmisticeRecvMsg,
		GuildArmisticeRefuseTitle,
		GuildArmisticeRefuseMsg,

		GuildRequestIndependenceInfo,
		GuildRequestIndependenceMsg,
		GuildInvalidGuild,
		GuildInvalidDiplomacy,
		GuildDiplomacyTitle,
		GuildDiplomacySuccess,
		GuildDiplomacyReqSuccess,
		GuildDiplomacyReqRefuseSuccess,
		GuildDiplomacyFailCollDown,
		GuildDiplomacyFailAuthorized,
		GuildDiplomacyFailAlready,
		GuildDiplomacyFailDone,
		GuildDiplomacyFailOtherSlave,
		GuildDiplomacyFailSlave,
		GuildDiplomacyFailBankruptcy,
		GuildDiplomacyFailOtherBankruptcy,
		GuildDiplomacyChoiceMsg,
		GuildDiplomacyChoiceWait,
		GuildDiplomacyChoiceGuild,
		GuildDiplomacyLackGoldTitle,
		GuildDiplomacyLackGoldMsg,
		GuildChoiceAlliance,
		GuildReceiveTax,
		GuildBankruptcySuccess,
		GuildBankruptcyInvalid,
		GuildBankruptcyFailCoolDown,
		GuildBankruptcyFailAlready,
		GuildBankruptcyFailLackDia,
		GuildShrineActiveTitle,
		GuildShrineActiveName,
		GuildShrineActiveExtension,
		GuildShrineExtensionExtension,
		GuildShrineExtensionDiscount,
		GuildShrineActiveConfirmTitle,
		GuildShrineActiveConfirmMessage,
		GuildShrineSetPeriodConfirmTitle,
		GuildShrineSetPeriodConfirmMessage,
		GuildShrineStopConfirmTitle,
		GuildShrineStopConfirmMessage,
		GuildShrineCancelConfirmTitle,
		GuildShrineCancelConfirmMessage,
		GuildShrineResetSameTitle,
		GuildShrineResetSameMessage,
		GuildBuildingActiveConfirmTitle,
		GuildBuildingActiveConfirmMessage,
		GuildBuildingActiveLackCondition,
		GuildBuildingActiveLackContribution,
		NoGuildBuildingDataMessage,
		GuildBuildingLackTitle,
		GuildBuildingLackResourceMessage,
		GuildBuildingLackShrineMessage,
		GuildExceedConstructionLineTitle,
		GuildExceedConstructionLineMessage,
		GuildBuildingActiveResetTitle,
		GuildBuildingActiveResetMessage,
		NoGuildBuildingMessage,
		GuildBuildingErrorTitle,
		GuildBuildingErrorNoGuild,
		GuildBuildingErrorAuth,
		GuildBuildingErrorLackResource,
		GuildBuildingErrorLackCondition,
		GuildBuildingErrorExceedConsturction,
		GuildBuildingErrorExceedActive,
		GuildBuildingErrorExceedShrine,
		GuildBuildingErrorAlearyConstuct,
		GuildBuildingErrorMaxLevel,
		GuildBuildingErrorLackGuildDiamond,
		GuildBuildingErrorLackDiamond,
		GuildBuildingErrorNoTarget,
		GuildBuildingErrorAlreadyActive,
		GuildBuildingErrorExpired,
		GuildBuildingErrorConstucting,
		GuildBuildingErrorContribution,
		GuildBuildingErrorOverLevel,
		GuildBlockUserTitle,
		GuildBlockUserDeleteTitle,
		GuildBlockUserConfirmMessage,
		GuildBlockUserSuccessMessage,
		GuildBlockUserDeleteConfirmMessage,
		GuildBlockUserDeleteSuccessMessage,
		GuildBlockUserFailInvalid,
		GuildBlockUserFailAuth,
		GuildBlockUserFailLimit,
		GuildBlockUserFailMember,
		GuildBlockUserFailAlready,
		GuildBlockUserFailLackDiamond,
		GuildBlockUserFailAbnormal,
		GuildBlockUserNoDataMessage,
		LordInfoLordName,
		LordInfoGuildName,
		LordInfoRanking,
		LordInfoRankingPoint,
		LordInfoReputation,
		LordInfoKingdomShrineCurrCount,
		LordInfoHiringHeroMaxCount,
		LordInfoConstructionMaxCount,
		LordInfoTechResearchMaxCount,
		LordInfoKingdomResvilMaxCount,
		LordInfoKingdomSettleMaxCount,
		LordInfoHiringHeroLeftCount,
		LordInfoKingdomResvilLeftCount,
		LordInfoKingdomSettleLeftCount,
		LordInfoTerritoryName,
		LordInfoKingdomLandAddress,
		LordInfoTerritoryCurrProsperity,
		LordInfoTerritoryWallHitPoint,
		LordInfoTerritoryHeroAllCount,
		LordInfoTerritoryHeroWaitCount,
		LordInfoTerritoryArmUnitCount,
		LordInfoArmUnitInfantry,
		LordInfoArmUnitArchery,
		LordInfoArmUnitCavalry,
		LordInfoArmUnitWizardry,
		LordInfoArmUnitSiegeUnit,
		ChatServerLoggedInMessage,
		ChatServerNotAvailableMessage,

		ShowGoogleAdMobMessage,

		ShowADVideoTitle,
		ShowADVideoTip,
		ShowADVideoMessage,
		FailShowADVideoTitle,
		FailShowADVideoMessage,
		AlreadyRewardADTitle,
		AlreadyRewardADMessage,
		WaitRewardADTitle,
		WaitRewardADMessage,

		DeployMilitaryCorpsTitle,
		DeployMilitaryCorpsMessage,
		DeployMilitaryCorpsSuccess,

		GoogleGameVideoCaptureTitle,
		GoogleGameVideoCaptureAlready,
		GoogleGameVideoCaptureFail,

		BuildingComplete,
		ResearchComplete,
		ArmUnitDrillComplete,
		BuildingCancelComplete,
		ResearchCancelComplete,
		ArmUnitDrillCancelComplete,

		GPG_Title,
		GPG_SuccessCached,
		GPG_Success,
		GPG_ServiceMissing,
		GPG_ServiceVersionUpdateRequired,
		GPG_ServiceDisabled,
		GPG_SignInRequired,
		GPG_InvalidAccount,
		GPG_ResolutionRequired,
		GPG_NetworkError,
		GPG_InternalError,
		GPG_ServiceInvalid,
		GPG_DeveloperError,
		GPG_LicenseCheckFailed,
		GPG_Error,
		GPG_Interrupted,
		GPG_Timeout,
		GPG_Canceled,
		GPG_ApiNotConnected,
		GPG_AuthApiInvalidCredentials,
		GPG_AuthApiAccessForbidden,
		GPG_AuthApiClientError,
		GPG_AuthApiServerError,
		GPG_AuthTokenError,
		GPG_AuthUrlResolution,
		GPG_Res_Success,
		GPG_Res_SuccessWithStale,
		GPG_Res_LicenseCheckFailed,
		GPG_Res_InternalError,
		GPG_Res_NotAuthorized,
		GPG_Res_VersionUpdateRequired,
		GPG_Res_Timeout,

		ReplayContinueTitle,
		ReplayContinueMessage,
		TerritoryAbandonTitle,
		TerritoryAbandonMessage,
		TerritoryAbandonArmUnit,
		NewStartTitle,
		NewStartMessage,
		NewStartDetail,
		NewStartCompleteTitle,
		NewStartCompleteMessage,
		NoInfoFamilyList,
		NoInfoFamilyRegList,
		NoInfoFamilyTitle,
		NoInfoFamilyMessage,
		UnknowFamilyMessage,
		MaxReqFamilyMessage,
		AlreadyFamilyMessage,
		AlreadyReqFamilyMessage,
		NotReqMySelfFamilyMessage,
		FamilyDeleteTitle,
		FamilyDeleteMessage,
		FamilyRequestTitle,
		FamilyRequestMessage,
		FamilyReqTitle,
		FamilyReqCancelMessage,
		FamilyReqApproveMessage,
		FamilyReqRefuseMessage,
		FamilyCanceledMessage,
		ChoiceFailFamilyAlphaGoMessage,
		HellCallTitle,
		HellCallSubTitle,
		HellCallSuccess,
		HellCallSuccess2,
		DispatchTipMessage,
		DispatchMessage,
		Dispatch2Message,
		DispatchCatchMessage,
		DispatchCatchNewMessage,
		DispatchReturnMessage,
		DispatchReturn2Message,
		DispatchCaptureTitle,
		DispatchCaptureSuccessMessage,
		DispatchCaptureFailMessage,
		HeroCaptureField,
		GreetingTip,
		GreetingTitle,
		GreetingMessage,
		NotifyBuildingTitle,
		NotifyBuildingMessage,
		NotifyResearchTitle,
		NotifyResearchNotifyMessage,
		NotifyArmUnitDrillTitle,
		NotifyArmUnitDrillNotifyMessage,
		NotifyHeroActionTitle,
		NotifyHeroActionNotifyMessage,
		HeroNewSkillTitle,
		HeroNewPropertyMessage,
		HeroNewSkillMessage,
		HeroNewSkillSkipTitle,
		HeroNewSkillSkipMessage,
		ChattingUserNotExistTitle,
		ChattingUserNotExistMessage,
		ChattingUserInfo,
		ChattingUserManage,
		ChattingUserMngTipMessage,
		ChattingUserBlockSuccessMessage,
		ChattingUserBlockCancelSuccessMessage,
		ChattingUserBlockFailTitle,
		ChattingUserBlockNotExistUserMessage,
		ChattingUserBlockAlreadyBlockMessage,
		ChattingUserBlockFailMyselfMessage,
		ChattingUserBlockIsNothingMessage,
		ChattingBlackListPopupTipMessage,
		ChattingPrivateMyselfMessage,
		ChattingPrivateErrorTitle,
		ChattingPrivateErrorCommonMessage,
		ChattingPrivateErrorKingdomMessage,
		ChattingPrivateErrorGuildMessage,
		LordHeroGreetingResetTitle,
		LordHeroGreetingResetMessage,
		SortTerritoryListTipMessage,
		SortHeroActionTipMessage,
		AllHeroExploreSelectTip,
		AllHeroExploreInfoTip,
		AllHeroExploreCommanderTip,
		HeroUnionTipMessage,
		HeroUnionDescriptionMessage,
		HeroUnionSucccessMessage,
		HeroSkillTransDescMessage,
		HeroSkillTransWarningMessage,
		HeroSkillTransUseGoldMessage,
		HeroSkillTransUseDiaMessage,
		HeroSkillTransGoldMessage,
		HeroSkillTransDiaMessage,
		HeroSkillTransPerfectMessage,
		HeroSkillTransSuccessMessage,
		HeroSkillTransFailMessage,
		HeroSkillTransHeroCardRemoveMessage,
		HeroSkillTransHeroCardRemainMessage,
		WarehouseItemTitle,
		WarehouseDescTitle,
		WarehouseDescDescription,
		ResearchInactiveTitle,
		ResearchInactiveMesssage,
		ShrineTaxBankruptcyMessage,
		ArmUnitDeleteTitle,
		ArmUnitDeleteMessage,
		ArmUnitDeleteSucceedMessage,
		UnknownErrorTitle,
		UnknownErrorMessage,
		OverOneMonthWarningTitle,
		OverOneMonthWarningMesaage,
		OverOneMonthTypeDrill,
		OverOneMonthTypeBuild,
		OverOneMonthTypeResearch,
		CancelConstructionTitle,
		CancelConstructionMessage,
		CancelArmUnitDrillTitle,
		CancelArmUnitDrillMessage,
		CancelTechResearchTitle,
		CancelTechResearchMessage,
		DownTechConfirmTitle,
		DownTechConfirmMessage,
		DownTechFinalConfirmMessage,
		DownTechCompleteMessage,
		ReduceTitle,
		ReduceConstructionMessage,
		ReduceDrillMessage,
		ReduceResearchMessage,
		HeroCollectTitle,
		HeroCollectConfirmReward,
		HeroCollectConfirmMessage,
		HeroCollectConfirmMessageResource,
		HeroCollectRewardFailAlready,
		HeroCollectRewardFailIncomplete,
		HeroCollectRewardNotComplete,
		HeroCollectRewardComplete,
		BattleCommanderEmpty,
		BattleStrategyInfantry,
		BattleStrategyCavalry,
		BattleStrategyArchery,
		BattleStrategySiegeUnit,
		BattleStrategyRound,
		BattleStrategyCommander,
		BattleStrategyNoAppendRound,
		BattleStrategyAppendRound,
		BattleResultWin,
		BattleResultLose,
		BattleResultDraw,
		BattleWinTitle,
		BattleWinMessage,
		BattleLoseTitle,
		BattleLoseMessage,
		BattleDamageBlock,
		NoLordAbleHeroMessage,
		NoMilitaryActionArmUnitMessage,
		NoInfoConsumableHeroMessage,
		HeroAttrTransUnable,
		HeroAttrTransNotice,
		HeroAttrTransRandom,
		HeroAttrTransSelect,
		HeroAttrTargetRandom,
		HeroAttrTargetSelect,
		HeroAttrRandomRandom,
		HeroAttrRandomSelect,
		HeroAttrSelectRandom,
		HeroAttrSelectSelect,
		HeroAttrTransConfirmTitle,
		HeroAttrTransConfirm,
		HeroAttrTransProcessConfirm,
		HeroAttrTransProcessComplete,
		HeroAttrTransInfo,
		HeroAttrTransCancelTitle,
		HeroAttrTransCancel,
		HeroAttrTransFailTitle,
		HeroAttrTransFailLord,
		HeroAttrTransFailTerritory,
		HeroAttrTransFailInvalidHero,
		HeroAttrTransFailLockHero,
		HeroAttrTransFailNoUnique,
		HeroAttrTransFailInvalidSlot,
		HeroAttrTransFailSkillTransType,
		HeroAttrTransFailAlearyProperty,
		HeroAttrTransFailLackDia,
		HeroAttrTransFailInvalidProperty,
		HeroAttrTransErrorInvaildTerritory,
		AllTradeTitle,
		AllTradeUnableMessage,
		AllTradeFailResearch,
		AllTradeFailLackDia,
		AllTradeDescription,
		AllTradeTerritory,
		AllTradeEnableTradeCount,
		AllTradeDiaInfo,
		AllTradeConfirm,
		GameCenterLoginTitle,
		GameCenterLoginMessage,
		GameMenuSaveTitle,
		GameMenuSaveMessage,
		GameMenuResetTitle,
		GameMenuResetMessage,
		MessagePageInfo,
		SpecialThanksMessage,
		PremiumQuestConfirmMessage,
		PremiumQuestConfirmMessageConfirm,
		PremiumQuestMessage,
		PremiumQuestAbandonConfirmTitle,
		PremiumQuestAbandonConfirmMessage,
		ArmPreset,
		ArmPresetSaveSuccess,
		ArmPresetSaveFail,
		ArmPresetRenameFail,
		ArmPresetDelete,
		ArmPresetEmpty,
		ArmPresetNoUnit,
		RestrictedIAP,
		HeroMaxLevelTitle,
		HeroMaxLevelMessage,
		FBSocialErrorTitle,
		FBSocialInitError,
		FBSocialRewardErrorInvalid,
		FBSocialRewardErrorAlready,
		FBSocialRewardErrorUnknown,
		FBSocialShareCancel,
		FBHireHeroMainMessage,
		FBHiretHeroSubMessage,
		FBHiretHeroRewardMessage,
		FBCollectHeroMainMessage,
		FBCollectHeroSubFormMailMessage,
		FBCollectHeroSubCheckMessage,
		FBCollectHeroRewardMessage,
		FBGuildMainMessage,
		FBGuildSubMessage,
		FBGuildRewardMessage,
		FBVIPMainMessage,
		FBVIPSubMessage,
		FBVIPRewardMessage,
		FBChapterMainMessage,
		FBChapterSubMessage,
		FBChapterRewardMessage,
		FBHeroineMainMessage,
		FBHeroineSubMessage,
		FBHeroineRewardMessage,
		FBRewardMessage,
		FBShareHireHeroTitle,
		FBShareHireHeroMessage,
		FBShareCollectHeroTitle,
		FBShareCollectHeroMessage,
		FBShareCreateGuildTitle,
		FBShareCreateGuildMessage,
		FBShareVIPTitle,
		FBShareVIPMessage,
		FBShareChapterClearTitle,
		FBShareChapterClearMessage,
		FBShareHeroineTitle,
		FBShareHeroineMessage,
		FBShareUserGrade2Title,
		FBShareUserGrade2Message,
		FBShareUserGrade3Title,
		FBShareUserGrade3Message,
		FBShareUserGrade4Title,
		FBShareUserGrade4Message,
		MessageForwardDescription,
		MessageForwardTitle,
		MessageForwardConfirm,
		MessageForwardSuccess,
		MessageForwardInvalidMyself,
		MessageForwardInvalidTarget,
		MessageForwardInvalidMessage,
		MessageForwardUnable,
		BattleLogAttaker,
		BattleLogDefender,
		BattleLogRound,
		BattleLogSectionTitle,
		BattleLogSectionMessage,
		BattleLogCastleGate,
		BattleLogAttackGateMessage,
		BattleLogAttackHeroMessage,
		BattleLogAttackMessage,
		BattleLogHeroName,
		BattleLogHeroNormalAtk,
		BattleLogHeroSkillAtk,
		BattleLogNoMorePrevInfo,
		BattleLogNoMoreNextInfo,
		ExceedHiringHeroCountJustCollectMessage,
		TradeRequestOverThreeDays,
		TradeRequestOverOneWeek,
		ConvoyEmptyTitle,
		ConvoyEmptyMessage,
		KingdomActionNoArmUnitMessage,
		VNCommentTip,
		HeroMentDeleteTitle,
		HeroMentDeleteMessage,
		HeroMentReportTitle,
		HeroMentReportMessage,
		HeroMentLikeTitle,
		HeroMentLikeMessage,
		HeroMentWriteSuccess,
		HeroMentDeleteSuccess,
		HeroMentReportSuccess,
		HeroMentLikeSuccess,
		HeroMentAlreadyReport,
		HeroMentAlreadyLike,
		HeroMentNotMyselfLike,
		ItemEnchantFormat,
		ItemEnchantProfileFormat,
		ItemTransFailInvenFull,
		ItemTransFailStorageFull,
		ItemTransFailNotExistStorage,
		ItemTransFailFindEquipSlot,
		ItemTransSuccess,
		ItemTransFailTitle,
		ItemTransFailLord,
		ItemTransFailInvalidHero,
		ItemTransFailInvalidSlot,
		ItemTransFailLackSpace,
		ItemTransFailInvaidCount,
		ItemTransFailSamePosition,
		ItemTransFailNotTerritory,
		ItemDeleteConfirmTitle,
		ItemDeleteConfirmMessage,
		ItemDeleteConfirmLastMessage,
		ItemDeleteFailTitle,
		ItemDeleteFailLord,
		ItemDeleteFailInvalidHero,
		ItemDeleteFailInvalidCount,
		ItemDropTitle,
		ItemDecomposeTitle,
		ItemSendHeroTitle,
		ItemNoSelectableItem,
		ItemNoSelectedItem,
		ItemSendNoSelectedItem,
		ItemSendLackHeroInventory,
		ItemUseTitle,
		ItemUseSuccess,
		ItemUseFailTitle,
		ItemUseFailOnlyConsumable,
		ItemUseFailLackCount,
		ItemUseFailUnable,
		ItemUseFailShield,
		ItemUseFailPremiumQuest,
		ItemUseFailLackStorage,
		ItemUseFailNotExistStorage,
		ItemUseFailHireHero,
		ItemUseFailShrine,
		ItemWarningTitle,
		ItemHeroInventoryFull,
		ItemWarningHeroItem,
		ItemWarningStorageItem,
		ItemUntouchableEquip,
		ItemMessageFormat,
		ItemSummaryFormat,
		LoginRewardTitle,
		LoginRewardMessage,
		LoginRewardCompMessage,
		LoginRewardState,

		ItemEnchantTitle,
		ItemEnchantConfirmMessage,
		ItemEnchantUnable,
		ItemEnchantFailLord,
		ItemEnchantFailInvalidHero,
		ItemEnchantFailInvalidItem,
		ItemEnchantFailNotEquipItem,
		ItemEnchantFailLackRes,
		ItemBreakTitle,
		ItemBreakMessage,
		ItemBreak2Message,
		ItemBreakCompleteMessage,
		ItemBreakComplete2Message,
		ItemBreakCompleteNoResMessage,
		ItemBreakCompleteNoRes2Message,
		ItemBreakResTitle,
		ItemBreakResultMessage,
		ItemBreakConfirmMessage,
		ItemBreakConfirmHighGradeMessage,
		ItemBreakEndMessage,
		ItemBreakNoResMessage,
		ItemBreakNoResResult,
		ItemBreakFailLord,
		ItemBreakFailInvalidHero,
		ItemBreakFailInvalidItem,
		ItemBreakFailNotEquipItem,
		ItemBreakResFormat,
		ItemBreakResResultFormat,
		ItemBreakNextInfoFormat,
		ItemBreakNextNotChangeFormat,
		CoffeePackageConfirmMessage,
		CoffeePackageComplete,
		CoffeePackageThanks,
		GetHeroByMessage,
		ClickHeroProfileForInfo,
		ItemUseResultMessage,
		ItemRewardItem,
		ItemRewardPoint,
		ItemRewardUnit,
		ItemRewardRes,
		ItemRewardEssence,
		ItemRewardInStorage,
		ItemRewardInTerritory,
		ItemRewardInAllTerritory,
		ItemRewardToUser,
		ItemRewardByMessage,
		LoginRewardTodayItemMessage,
		LoginRewardAttendTitle,
		LoginRewardAttendItemMessage,
		ItemEffectPlusFormat,
		ItemEffectMinusFormat,
		CoffeeADMessage,
		CoffeeADOpenURL,
		NextRollBookItemIsFree,
		NextRollBookItemMessage,
		HeroInfoTitle,
		HeroInfoMessage,
		HeroUnhireTitle,
		HeroUnhireMessage,
		ExtendSubscriptionTitle,
		ExtendSubscriptionMainMsg,
		ExtendSubscriptionSubMsg,
		ExtendSubscriptionInfoMsg,
		ExtendSubscriptionShopLink,
		InjuredHeroCantHealTitle,
		InjuredHeroCantHealMessage,
		VisualNovelMent,
		NoInfoExplorationListMessage,
		HeroSelectTitle,
		HeroSelectRequireNoArmUnit,
		HeroSelectInventoryFull,
		HeroInviteTitle,
		HeroInviteSuccess,
		HeroInviteFailBeginner,
		HeroInviteFailExplorationAlreadyStart,
		HeroInviteFailExplorationRestartCooltime,
		HeroInviteFailExplorationAlreadyJoin,
		HeroInviteFailExplorationInviteCooltime,
		HeroInviteFailFullMemeber,
		HeroInviteAllFamilyConfirm,
		HeroInviteSelectedFamilyConfirm,
		HeroInviteCoolTime,
		NoPartyMemeber,
		HeroApproveTitle,
		HeroApproveSuccess,
		HeroApproveRefuseSuccess,
		HeroApproveFailBeginner,
		HeroApproveFailExplorationAlreadyStart,
		HeroApproveFailExplorationAlreadyJoin,
		HeroApproveFailMaxMember,
		HeroApproveFailMoveableHero,
		HeroApproveFailArmunit,
		HeroApproveFailCooltime,
		ShrineExplorationAcceptTitle,
		ShrineExplorationAcceptMessage,
		ShrineExplorationRefuseTitle,
		ShrineExplorationRefuseMessage,
		DeleteExplorationMemberTitle,
		DeleteExplorationMemberTitleConfirm,
		ShrineExplorationStartTitle,
		ShrineExplorationStartConfirm,
		ShrineExplorationNotLeader,
		ShrineExplorationCancelTitle,
		ShrineExplorationCancelConfirm,
		ShrineExplorationCancelHeroConfirm,
		ShrineExplorationCancelLeader,
		ShrineExplorationCancelFailAlreadyStart,
		AllHeroHealTitle,
		AllHeroHealConfirm,
		QuestCallHellArmUnitTitle,
		QuestCallHellArmUnitConfirm,
		ShrineExploreCompleteMessage,
		NoNeedHealHeros,
		HeroNoSkillNoProp,
		HireHeroFailInMessage,
		VisitTimeFormat,
		WorldNameFormat,
		KingdomNameFormat,
		TerritoryNameFormat,
		WorldAddressFormat,
		KingdomAddressFormat,
		LordNameFormat,
		HistoryAddressFormat,
		AddrMoveName,
		AddrMoveDescription,
		ResInfoTitle,
		ResInfoTip,
		ResInfoCurRes,
		ResInfoProtectRes,
		ResInfoUnprotectRes,
		ResInfoProtectFormat,
		ResInfoUnprotectFormat,
		NoticeCanGoKingdom,
		NoticeRemainShield,
		VNReportDescription,
		AttackPenaltyTitle,
		AttackPenaltyMessage,
		ShrineAttackPenaltyTitle,
		ShrineAttackPenaltyMessage,
		SettlementInputNameTip,
		HeroResellTitle,
		HeroResellMessage,
		HeroResellFailNoTarget,
		HeroResellFailAlready,
		HeroResellFailUnhireHero,
		KingdomTradeCanQuickSale,
		TradeQuickSaleTitle,
		TradeQuickSaleMessage,
		MoveToNewTitle,
		MoveToNewMessage,
		MoveToNewTip,
		MoveToNewInput,
		MoveToNewSuccess,
		MoveToNewFailInvalid,
		MoveToNewFailVipZero,
		MoveToNewFailAlready,
		MoveToNewFailNoUser,
		MoveToNewFailNoTarget,
		MoveToNewFailUpdate,
		MoveToNewFailLog,
		MoveToNewFailUnknown,

		/// <summary>
		/// The NTMSG_ error keys close the set. Appending after NTMSG_ErrorClientVersionConfirm is
		/// the only change that leaves every earlier value unchanged.
		/// </summary>
		NTMSG_ErrorTitle,
		NTMSG_ErrorNetwork,
		NTMSG_ErrorTimeout,
		NTMSG_ErrorServer,
		NTMSG_ErrorService,
		NTMSG_ErrorSession,
		NTMSG_ErrorClientVersion,
		NTMSG_ErrorCodeDataVersion,
		NTMSG_ErrorBannedUser_Temporary,
		NTMSG_ErrorBannedUser_Permanent,
		NTMSG_ErrorBundleDataVersion,
		NTMSG_ErrorBundleDataVersionWithPoint,
		NTMSG_ErrorNotReadyFunction,
		NTMSG_ErrorClientVersionConfirm,
	}

	/// <summary>
	/// User is 0, Guild 1 and Family 2.
	/// </summary>
	public enum MessageTarget
	{
		None = -1,

		User,
		Guild,
		Family
	}

	/// <summary>
	/// The eighteen kinds take 0 (Notice) to 17 (DateSplite). The attack and scouting kinds each
	/// come as a Self and Enemy pair, with Self first: AttackSelf is 2 and AttackEnemy 3.
	/// </summary>
	public enum MessageType
	{
		None = -1,

		Notice,
		User,
		AttackSelf,
		AttackEnemy,
		ScoutingSelf,
		ScoutingEnemy,
		Convoy,
		Moving,
		Settlement,
		Dispatch,
		Trade,
		Exploration,
		Sended,
		AllExplore,
		Foward,
		RequestSubmit,
		Old,
		DateSplite
	}

    // Message END // 

    // Military SEART // 

	public enum MilitaryMovementType
	{
		/// <summary>
		/// AllMove is 0, NormalMove 1, SpecialMove 2, MilitaryMove 3 and Count 4.
		/// </summary>
		None = -1,

		AllMove,
		NormalMove,
		SpecialMove,
		MilitaryMove,

		Count
	}

	/// <summary>
	/// ArmUnitInfo is 0, CorpsForm 1, CorpsMove 2, CorpsInfo 3 and Count 4.
	/// </summary>
	public enum MilitaryType
	{
		None = -1,

		ArmUnitInfo,
		CorpsForm,
		CorpsMove,
		CorpsInfo,

		Count
	}

    // Military END // 

    // Popup START // 

	public enum NormalMessageType 
	{
		/// <summary>
		/// All is pinned at 0 beside None at -1, so the zero value is All. Notice 1, HeroAction 2
		/// and Diplomacy 3 follow explicitly.
		/// </summary>
		None = -1,

		All = 0,
		Notice = 1,
		HeroAction = 2,
		Diplomacy = 3,
	}

	/// <summary>
	/// Popup identifiers take 0 (LoadingPopup) to 121 (DispatchDetailPopup), and there is no Count
	/// member. A popup appended at the end takes 122, while one inserted elsewhere shifts every
	/// later identifier.
	/// </summary>
	public enum PopupType
	{
		None = -1,

		LoadingPopup,
		AlertPopup,
		BuildingPopup,
		BuildingProfilePopup,
		BuildingInfoPopup,
		CastleInfoPopup,
		BarracksInfoPopup,
		TempleInfoPopup,
		MarketInfoPopup,
		TrainingHeroInfoPopup,
		MilitaryPopup,
		MilitaryMovementPopup,
		MilitaryCorpsPopup,
		ArmHealingPopup,
		ArmUnitProfilePopup,
		ArmUnitDrillPopup,
		ArmUnitDeployPopup,
		HeroActionPopup,
		HeroCardProfilePopup,
		HeroSkillTransPopup,
		HeroTrainingPopup,
		LaboratoryPopup,
		TechProfilePopup,
		DiplomacyPopup,
		QuestListPopup,
		QuestProfilePopup,
		ShopItemListPopup,
		MessageListPopup,
		MessageDetailPopup,
		ChattingPopup,
		TerritoryListPopup,
		KingdomLandInfoPopup,
		KingdomActionPopup,
		KingdomActionResPopup,
		MercenaryRecruitPopup,
		RankingListPopup,
		GuildListPopup,
		GuildInfoPopup,
		GuildCreatePopup,
		GameOptionPopup,
		CustomerMessagePopup,
		ResourceInfoPopup,
		ServerListPopup,
		LanguageListPopup,
		LoginPopup,
		GameIDCreationPopup,
		GameIDChangePopup,
		AccountPopup,
		InputPopup,
		InputContentsPopup,
		ProvisionPopup,
		VIPInfoPopup,
		ShrineBuildingInfoPopup,
		ShrineInfoPopup,
		TaxOfficeInfoPopup,
		DelphiInfoPopup,
		KakaoFriendsPopup,
		ShopItemExtensionPopup,
		VisualNovelReplayPopup,
		FamilyPopup,
		FamilyRegPopup,
		HeroMessagePopup,
		GuildDiplomacyPopup,
		GuildManagerPopup,
		GuildManagerListPopup,
		GuildInvitePopup,
		GuildDonatePopup,
		GuildDiplomacyStatePopup,
		GuildHistoryPopup,
		GuildResourcePopup,
		NewHeroPopup,
		TradePostInfoPopup,
		DispatchActionPopup,
		HeroNewSkillInfoPopup,
		ChattingUserMngPopup,
		ChattingBlackListPopup,
		ChattingPrivateNickNameInputPopup,
		HeroHealingPopup,
		AllExplorePopup,
		HeroUnionPopup,
		WarehouseInfoPopup,
		GuildBuildingPopup,
		GuildBuildingMngPopup,
		GuildShrineActivePopup,
		GuildBlockUserPopup,
		GuildBlockUserListPopup,
		MilitaryDetailPopup,
		HeroAttrTransPopup,
		AllTradePopup,
		LoginServerPopup,
		GameMenuMngPopup,
		ArmSettingPopup,
		PremiumQuestConfirmPopup,
		PremiumQuestPopup,
		ForwardInputPopup,
		EventMainPopup,
		WeekEventPopup,
		WeekEventDetailPopup,
		CrackInfoPopup,
		CrackLogPopup,
		HeroCommentListPopup,
		HeroCommentPopup,
		MiniItemStoragePopup,
		HeroItemProfilePopup,
		HeroItemMovePopup,
		ItemManagePopup,
		HeroItemActionPopup,
		RollBookPopup,
		HeroItemEnchantPopup,
		HeroItemBreakPopup,
		ShopItemInfoPopup,
		CoffeeCompletePopup,
		NewHeroInfoPopup,
		ItemUseResultPopup,
		CoffeeAdPopup,
		NextRollbookItemPopup,
		ItemNoticePopup,
		HellgateInfoPopup,
		HellgateUserMngPopup,
		HellgateUserInvitePopup,
		HeroSelectPopup,
		DispatchDetailPopup,
	}

    // Popup END // 

    // Product START // 

	public enum ProductType
	{
		/// <summary>
		/// Consumable, NonConsumable and Subscription are set explicitly to 0, 1 and 2, so
		/// Consumable is the default.
		/// </summary>
		Consumable = 0,
		NonConsumable = 1,
		Subscription = 2
	}

	/// <summary>
	/// Unlike most sets here, None is 0, so default(Publisher) is None. Normal is 1 and the last
	/// member is 2.
	/// </summary>
	public enum Publisher
	{
		None = 0,
		Normal = 1,
		Kakao = 2,
	}

    // Product END // 

    // Quest START // 

	public enum DailyQuestType
	{
		/// <summary>
		/// Normal is 0 and Merchant 1, so a zero-initialized value is Normal.
		/// </summary>
		None = -1,

		Normal,
		Merchant,
	}

	/// <summary>
	/// The twenty-eight end conditions take 0 (Prosperity) to 27 (CallHellArmUnit). The element
	/// conditions sit at 21 to 25 after ScoutingCount 20, and MainQuest is 26.
	/// </summary>
	public enum QuestEndType
	{
		None = -1,

		Prosperity,
		BuildingLevel,
		TechLevel,
		ArmUnit,
		CrackCount,
		ExplorationCount,
		TradeCount,
		HeroCount,
		CreateGameID,
		Gold,
		Food,
		Wood,
		Iron,
		Diamond,
		Review,
		Guild,
		ArmUseCount,
		ShrineCount,
		TradeItemCount,
		BigCrackCount,
		ScoutingCount,
		Water,
		Fire,
		Light,
		Wind,
		Earth,
		MainQuest,

		CallHellArmUnit
	}

	/// <summary>
	/// QuestList is 0, MerchantList 1, Replay 2, VisualNovel 3 and Count 4.
	/// </summary>
	public enum QuestListType
	{
		None = -1,

		QuestList,
		MerchantList,
		Replay,
		VisualNovel,

		Count
	}

	/// <summary>
	/// New is 0, Ordered 1, Abandon 2, Reward 3, Finish 4 and Again 5. ShrineQuestProgressType has
	/// no Abandon, so its Reward and Finish are one lower: Reward is 3 here and 2 there.
	/// </summary>
	public enum QuestProgressType
	{
		None = -1,

		New,
		Ordered,
		Abandon,
		Reward,
		Finish,
		Again
	}

	/// <summary>
	/// Twenty implicit reward kinds take 0 (Reputation) to 19 (HeroItem). RandomHeroCard is 100,
	/// RandomHeroCardMoreGrade 101 and OpenCollectHeroSkill 200, leaving 20 to 99 and 102 to 199
	/// unnamed. Gold to Iron take 2 to 5, the same numbers as in MessageItemType.
	/// </summary>
	public enum QuestRewardType
	{
		None = -1,

		Reputation,
		PreferPoint,
		Gold,
		Food,
		Wood,
		Iron,
		Diamond,
		ArmUnit,
		TradeGoods,
		TakeHeroCard,
		ExchangeHeroCard,
		VIPPoint,
		TempleFreeUpdate,
		HeroDrillCard,
		Water,
		Fire,
		Light,
		Wind,
		Earth,
		HeroItem,

		RandomHeroCard = 100,
		RandomHeroCardMoreGrade = 101,

		OpenCollectHeroSkill = 200
	}

	/// <summary>
	/// The six start conditions take 0 (PreferPoint) to 5 (TradeUnderCount).
	/// </summary>
	public enum QuestStartType
	{
		None = -1,

		PreferPoint,
		BuildingLevel,
		TechLevel,
		MainQuestMissionRange,
		HeroLevel,
		TradeUnderCount
	}

	public enum QuestTargetType
	{
		None = -1,

		Self,
		Other
	}

	/// <summary>
	/// The seven kinds take 0 (Main) to 6 (Shrine), with CondNormal, CondSocial and CondCheck at 2
	/// to 4.
	/// </summary>
	public enum QuestType
	{
		None = -1,

		Main,
		Daily,
		CondNormal,
		CondSocial,
		CondCheck,
		Premium,
		Shrine,
	}

    // Quest END // 

    // Quick START // 

	public enum QuickTaskType
	{
		/// <summary>
		/// Build is 0, Tech 1 and ArmUnit 2, the same numbers as CompleteType's Building, Research
		/// and ArmUnitDrill.
		/// </summary>
		None = -1,

		Build,
		Tech,
		ArmUnit
	}
    // Quick END // 

    // Ranking START // 

	public enum RankingDataType
	{
		None = -1,

		List,
		Mine
	}

	/// <summary>
	/// Day is 0 and Week 1, so Count is 2.
	/// </summary>
	public enum RankingListType
	{
		None = -1,

		Day,
		Week,

		Count
	}

	/// <summary>
	/// User is 0, Guild 1 and Castel 2. Diplomacy is pinned at 100, with War 101, Plunder 102,
	/// Score 103 and Raid 104, so 3 to 99 are unnamed.
	/// </summary>
	public enum RankingType
	{
		None = -1,

		User,
		Guild,
		Castel,
		Diplomacy = 100,
		War,
		Plunder,
		Score,
		Raid
	}

    // Ranking END // 

	// Resource START // 

	public enum SceneType
	{
		/// <summary>
		/// The eight scenes take 0 (LogoScene) to 7 (BattleScene), so a zero-initialized value is
		/// LogoScene.
		/// </summary>
		None = -1,

		LogoScene,
		LoginScene,
		TerritoryScene,
		KingdomScene,
		WorldScene,
		VisualNovelScene,
		ShrineScene,
		BattleScene
	}

	/// <summary>
	/// There is no None and no member at 0, so default(CommonState) is unnamed. Maintenance is 1 in
	/// both this set and ServerState, but Earthquake is 2 here and 10 there, so casting between the
	/// two keeps only Maintenance.
	/// </summary>
	public enum CommonState
	{
		Maintenance = 1,
		Earthquake = 2,
		BannedUserTemporary = 11,
		BannedUserPermanent = 12,
	}

	/// <summary>
	/// Full is -2 and Busy -1, and Normal at 0 is the default. Maintenance 1 through Extension 5
	/// follow, then Earthquake is pinned at 10 and Backup takes 11, so 6 to 9 are unnamed.
	/// </summary>
	public enum ServerState
	{
		Full = -2,
		Busy = -1,
		Normal = 0,
		Maintenance = 1,
		Routine,
		Temporary,
		Emergency,
		Extension,
		Earthquake = 10,
		Backup
	}

    // Resource END // 

	// ShopItem START // 

	public enum ShopItemCategory
	{
		/// <summary>
		/// Cash is 0, Resource 1, Period 2, ETC 3, Event 4, Parts 5 and Count 6. ShopItemTabType
		/// shares Cash at 0 but has Event at 3.
		/// </summary>
		None = -1,

		Cash,
		Resource,
		Period,
		ETC,
		Event, 
		Parts,

		Count
	}

	/// <summary>
	/// Cash is 0, Diamond 1, Gold 2, Food 3, Wood 4, Iron 5 and Free 6, then ETC is pinned at 99.
	/// SkillTransPayType has Diamond 0 and Gold 1, one lower than here.
	/// </summary>
	public enum ShopItemPayType
	{
		None = -1,

		Cash,
		Diamond,
		Gold,
		Food,
		Wood,
		Iron,
		Free,

		ETC = 99
	}

	public enum ShopItemRangeType
	{
		None = -1,

		CurrTerritory,
		AllTerritory,
		User,
	}

	/// <summary>
	/// Cash is 0, Buff 1, Special 2, Event 3 and Count 4.
	/// </summary>
	public enum ShopItemTabType
	{
		None = -1,

		Cash,
		Buff,
		Special,
        Event,

        Count
	}

	/// <summary>
	/// The shop item codes fall in hundred blocks. Diamond is 0, resources take 100 to 103, line
	/// and buff items take 200 to 222, and renames plus NewStart take 300 to 302. Packages sit at
	/// 400, 401, 403, 405 and 406, leaving 402 and 404 unnamed. The rest are 501 to 503 and
	/// HeroItem at 900.
	/// </summary>
	public enum ShopItemType
	{
		None = -1,

		Diamond = 0,
		Gold = 100,
		Food = 101,
		Wood = 102,
		Iron = 103,

		ConstructionLineCount = 200,
		TechResearchLineCount = 201,
		ArmUnitDrillLineCount = 202,
		IncreasingResGold = 203,
		IncreasingResFood = 204,
		IncreasingResWood = 205,
		IncreasingResIron = 206,
		IncreasingTradeGoods = 207,
		ReducingDrillTime = 208,
		TerritoryProtection = 209,
		IncreasingMovSpeed = 210,
		IncreasingUnitAttackPoint = 211,
		IncreasingUnitArmorPoint = 212,
		IncreasingUnitHitPoint = 213,
		IncreasingHeroExpPoint = 214,
		IncreasingHeroUnionPoint = 215,
		TempleHeroCount = 216,
		AutoTrade = 217,
		HiringHeroLineCount = 218,
		FamilyLineCount = 219,
		TempleHeroFreeUpdate = 220,
        PremiumQuest = 221,
        ScoutPointPlus = 222,
		ChangeNickName = 300,
		ChangeTerrName = 301,
		NewStart = 302,

		BeginnerPackage = 400,
		DiaDouble = 401,
		TempleHero = 403,
		CoffeePackage = 405,
		EveryDayDia = 406,

		HireHero = 501,
		BattlePack = 502,
		TradePack = 503,

		HeroItem = 900,
	}

    /// <summary>
    /// SquareRoot is 0 and Fibo 1, so a zero-initialized value is SquareRoot.
    /// </summary>
    public enum ShopPayCalcType
	{
		None = -1,

		SquareRoot,
		Fibo
	}

    // ShopItem END //

	// Shrine START //

	public enum ShrineBuildingInfoType
	{
		None = -1,

		Info
	}

	/// <summary>
	/// Info is 0, LordManage 1, LordInfo 2 and Count 3.
	/// </summary>
	public enum ShrineInfoType
	{
		None = -1,

		Info,
		LordManage,
		LordInfo,

		Count
	}

	/// <summary>
	/// New is 0, Ordered 1, Reward 2 and Finish 3.
	/// </summary>
	public enum ShrineQuestProgressType
	{
		None = -1,

		New,
		Ordered,
		Reward,
		Finish
	}

    // Shrine END // 

	// Sound START // 

	public enum ShrineSceneSound
	{
		/// <summary>
		/// BGM_ShrineScene is 0, the two drill effects are 1 and 2, and Count is 3.
		/// </summary>
		None = -1,
		BGM_ShrineScene,

		EFM_Drill_SH_01,
		EFM_Drill_SH_02,

		Count
	}

	/// <summary>
	/// Green is 0, Orange 1 and Red 2, so Count is 3.
	/// </summary>
	public enum SignalLightType
	{
		None = -1,

		Green,
		Orange,
		Red,

		Count
	}

	public enum SkillTransPayType
	{
		None = -1,

		Diamond,
		Gold
	}

	public enum SortOrderItem
	{
		None = -1,

		ItemDate,
		ItemType
	}

	/// <summary>
	/// KingdomAddress is 0, WorldAddress 1, TerritoryName 2 and CreateDate 3.
	/// </summary>
	public enum SortOrderKingdom
	{
		None = -1,

		KingdomAddress,
		WorldAddress,
		TerritoryName,
		CreateDate,
	}

	/// <summary>
	/// HeroRank is 0, HeroLevel 1, HeroType 2 and HeroActionSeq 3.
	/// </summary>
	public enum SortOrderTerritoryHero
	{
		None = -1,

		HeroRank,
		HeroLevel,
		HeroType,
		HeroActionSeq
	}

	/// <summary>
	/// Kingdom is 0, TerritoryHero 1 and Item 2. There is one member for each of SortOrderKingdom,
	/// SortOrderTerritoryHero and SortOrderItem, in that order.
	/// </summary>
	public enum SortOrderType
	{
		None = -1,

		Kingdom,
		TerritoryHero,
		Item
	}

	/// <summary>
	/// There is no None. OneShot at 0 is the default, and Loop is 1.
	/// </summary>
	public enum SoundPlayType
	{
		OneShot,
		Loop
	}

	/// <summary>
	/// TaxRate is 0, Collection 1, BuyResource 2, SellResource 3 and Count 4.
	/// </summary>
	public enum TaxOfficeInfoType
	{
		None = -1,

		TaxRate,
		Collection,

		BuyResource,
		SellResource,

		Count
	}

	/// <summary>
	/// QuestTech is 0, BasicTech 1, IndustrialTech 2, MilitaryTech 3 and Count 4.
	/// </summary>
	public enum TechCategory
	{
		None = -1,

		QuestTech,
		BasicTech,
		IndustrialTech,
		MilitaryTech,

		Count
	}

	/// <summary>
	/// The technology codes fall in four blocks: 1001 to 1003, 2001 to 2011, 3001 to 3011 and 4001
	/// to 4018, each counting up from 1 within its block. Integer division by 1000 gives the block,
	/// and the remainder gives the place in it: MithrilSpear 4018 is block 4, place 18. Every other
	/// value is unnamed, 0 included.
	/// </summary>
	public enum TechnologyType
	{
		None = -1,

		BlackFog = 1001,
		BlackStone = 1002,
		SilentCock = 1003,
		Agriculture = 2001,
		Commerce = 2002,
		Mathematics = 2003,
		Science = 2004,
		Alchemy = 2005,
		Metalworking = 2006,
		Physics = 2007,
		MagicalPowers = 2008,
		HorseRiding = 2009,
		AppliedMath = 2010,
		Mithril = 2011,
		AgriculturalTech = 3001,
		AccountingTech = 3002,
		LoggingTech = 3003,
		MiningTech = 3004,
		CropImprovement = 3005,
		LocalGoods = 3006,
		TradingGroups = 3007,
		ResearchEfficiency = 3008,
		ConstructionTech = 3009,
		LoadingAbility = 3010,
		MagicFountain = 3011,
		Weapon = 4001,
		Armor = 4002,
		ArrowHead = 4003,
		Shield = 4004,
		SpellCasting = 4005,
		Spear = 4006,
		WagonWheel = 4007,
		Horseshoe = 4008,
		HorseStirrup = 4009,
		Intelligence = 4010,
		Exploration = 4011,
		DimensionalMovement = 4012,
		MithrilWeapon = 4013,
		MithrilArmor = 4014,
		MithrilArrowHead = 4015,
		MithrilShield = 4016,
		AncientSpellCasting = 4017,
		MithrilSpear = 4018
	}

	/// <summary>
	/// State is 0, Employ 1, Healing 2, Collection 3 and Count 4.
	/// </summary>
	public enum TempleInfoType
	{
		None = -1,

		State,
		Employ,
		Healing,
		Collection,

		Count
	}

	/// <summary>
	/// FreeUpdate is 0 and Diamond 1, so a zero-initialized value is FreeUpdate.
	/// </summary>
	public enum TempleUpdateType
	{
		None = -1,

		FreeUpdate,
		Diamond
	}

	/// <summary>
	/// The twelve plots Land00 to Land11 take 0 to 11, and Count is 12. TerritoryLandIndexType uses
	/// the same twelve numbers.
	/// </summary>
	public enum TerritoryLandIndex
	{
		None = -1,

		Land00 = 0,
		Land01,
		Land02,
		Land03,
		Land04,
		Land05,
		Land06,
		Land07,
		Land08,
		Land09,
		Land10,
		Land11,
		Count
	}

	/// <summary>
	/// Each member's value is its plot index, 0 to 11, and the land kind is only in its name. These
	/// values are not TerritoryLandType values: _01_Hill is 1 but Hill is 3, _02_Forest is 2 but
	/// Forest is 1, and _10_Ricefield is 10 but Ricefield is 2. A plain cast between the two
	/// therefore gives the wrong kind.
	/// </summary>
	public enum TerritoryLandIndexType
	{
		None = -1,

		_00_Grassland = 0,
		_01_Hill = 1,
		_02_Forest = 2,
		_03_Grassland = 3,
		_04_Grassland = 4,
		_05_Grassland = 5,
		_06_Grassland = 6,
		_07_Grassland = 7,
		_08_Grassland = 8,
		_09_Grassland = 9,
		_10_Ricefield = 10,
		_11_Grassland = 11
	}

	/// <summary>
	/// Grassland 0, Forest 1, Ricefield 2, Hill 3 and All 4 are explicit. Count follows at 5, so it
	/// counts All as well as the four land kinds.
	/// </summary>
	public enum TerritoryLandType
	{
		None = -1,

		Grassland = 0,
		Forest = 1,
		Ricefield = 2,
		Hill = 3,
		All = 4,

		Count
	}

	/// <summary>
	/// TerritoryList is 0 and ResVilList 1, so Count is 2.
	/// </summary>
	public enum TerritoryListType
	{
		None = -1,

		TerritoryList,
		ResVilList,

		Count
	}

	/// <summary>
	/// BGM_TerritoryScene is 0, the building effects are 1 to 3, the drill effects 4 and 5 and the
	/// research effects 6 and 7, and Count is 8.
	/// </summary>
	public enum TerritorySceneSound
	{
		None = -1,

		BGM_TerritoryScene,

		EFM_BuildingNoise,
		EFM_BuildingHammer,
		EFM_BuildingComplete,

		EFM_Drill_01,
		EFM_Drill_02,

		EFM_Research_01,
		EFM_Research_02,

		Count
	}

	/// <summary>
	/// State is 0, TradeManage 1, TradeList 2, TradeInfo 3 and Count 4.
	/// </summary>
	public enum TradePostInfoType
	{
		None = -1,

		State,
		TradeManage,
		TradeList,
		TradeInfo,

		Count
	}

	/// <summary>
	/// State is 0, Training 1, UnionHero 2, SkillTrans 3 and Count 4.
	/// </summary>
	public enum TrainingHeroInfoType
	{
		None = -1,

		State,
		Training,
		UnionHero,
		SkillTrans,

		Count
	}

    // Unit START // 

	public enum UnitPersonalityType
	{
		/// <summary>
		/// The eight personalities take 0 (Fresh) to 7 (Monster).
		/// </summary>
		None = -1,

		Fresh,
		Normal,
		Calm,
		Lively,
		Haggard,
		Militant,
		Old,
		Monster
	}

	/// <summary>
	/// Male is 0 and Female 1, so a zero-initialized value is Male, not None.
	/// </summary>
	public enum UnitSexType
	{
		None = -1,

		Male,
		Female
	}

    // Unit END //

    // VIPBuff START // 

	public enum VIPBuffEffectType
	{
		/// <summary>
		/// The fourteen effects take 0 (PlusHeroExpPoint) to 13 (PlusItemEnchantProbability), with
		/// HideChattingAd at 10. ButtonStringType holds the other thirteen names in the same order
		/// but not HideChattingAd.
		/// </summary>
		None = -1,

		PlusHeroExpPoint,
		PlusTempleHeroProbability,
		PlusTempleHeroCount,
		IncreasingResCountPerHour,
		PlusTradeGoodsPrice,
		IncreasingTradeGoodsPrice,
		PlusConstructionLineCount,
		PlusTechResearchLineCount,
		PlusArmUnitDrillLineCount,
		PlusDailyQuestCount,
		HideChattingAd,
		IncreasingHeroDril,
		PlusFamilyRequestCount,
		PlusItemEnchantProbability
	}

	/// <summary>
	/// Farmer is 0, Merchant 1, Noble 2, King 3 and Angel 4, rising in declared order.
	/// </summary>
	public enum VIPClassType
	{
		None = -1,

		Farmer,
		Merchant,
		Noble,
		King,
		Angel
	}

    // VIPBuff END // 

    // VisualNovel START // 

	public enum VNRewardType
	{
		None = -1,
	}

	/// <summary>
	/// Left is 0, Center 1 and Right 2, so a zero-initialized position is Left.
	/// </summary>
	public enum VNSceneCharPos
	{
		None = -1,

		Left,
		Center,
		Right,
	}

	public enum VNSceneCharType
	{
		None = -1,

		Narrator,
		Normal,
	}

	public enum VNSceneEffectType
	{
		None = -1,

		BG,
		FG,
	}

	/// <summary>
	/// MoveNext is 0, Finish 1, Reward 2, InputPlayerName 3 and InputTerritoryName 4. All are
	/// pinned explicitly, so reordering the lines leaves the values unchanged.
	/// </summary>
	public enum VNSceneMode
	{
		None = -1,

		MoveNext = 0,
		Finish = 1,
		Reward = 2,
		InputPlayerName = 3,
		InputTerritoryName = 4,
	}

	/// <summary>
	/// The fifteen fade kinds take 0 (Normal) to 14 (Vibrate). The In and Out kinds are not paired
	/// by a fixed offset: LeftIn is 2 and LeftOut 5, while TopIn is 10 and TopOut 12.
	/// </summary>
	public enum VNSpriteFadeType
	{
		None = -1,

		Normal,
		Shake,
		LeftIn,
		RightIn,
		FadeIn,
		LeftOut,
		RightOut,
		FadeOut,
		Invert,
		ShakeOut,
		TopIn,
		BottomIn,
		TopOut,
		BottomOut,
		Vibrate,
	}

	/// <summary>
	/// Only None and Count are declared. Count follows None at -1 and so is 0, which means a loop
	/// from 0 to Count runs no times.
	/// </summary>
	public enum VisualNovelSceneSound
	{
		None = -1,

		Count
	}

	/// <summary>
	/// Attack is 0 and Defense 1, the reverse of BattleAttackFlag's order.
	/// </summary>
	public enum WarPosition 
	{
		None = -1,

		Attack,
		Defense
	}

	/// <summary>
	/// State is 0, Resource 1, Item 2, Protect 3 and Count 4.
	/// </summary>
	public enum WarehouseInfoType
	{
		None = -1,

		State,
		Resource,
		Item,
		Protect,

		Count
	}

	/// <summary>
	/// Attack is 0 and Defence 1, so a zero-initialized category is Attack.
	/// </summary>
	public enum WeaponCategory
	{
		None = -1,

		Attack,
		Defence
	}

	/// <summary>
	/// The ten weapons are pinned at 1 (ShortSword) to 10 (Shield), and no member is 0.
	/// default(WeaponType) is therefore an unnamed 0, neither None nor a weapon.
	/// </summary>
	public enum WeaponType
	{
		None = -1,

		ShortSword = 1,
		Spear = 2,
		LongSword = 3,
		Catapult = 4,
		Bow = 5,
		CrossBow = 6,
		Stone = 7,
		MagicBolt = 8,
		Titan = 9,
		Shield = 10
	}
}
