/// <summary>
/// Declares the shapes that configuration tables and server responses are read into. JStruct itself
/// has no fields and only scopes the nested types. Every nested type is a plain container of public
/// fields marked [System.Serializable], and the only logic is CommonCBData.ToString. Each top-level
/// ...CodeData struct holds one or more arrays of records, and those records can nest further
/// arrays, so one value describes a whole tree of tables. Only CommonCBData and
/// VisualNovelSceneDataList are classes. Assigning any of the structs copies its fields, but the
/// arrays inside stay shared by reference. Nothing here fills, checks or cross-links the records,
/// and any field a payload leaves out keeps its default of zero, null or the enum's zero value.
/// </summary>
public struct JStruct
{
	/// <summary>
	/// This is a class rather than a struct so that VisualNovelSceneDataList can derive from it and
	/// inherit all eight fields. A serializer that works from public fields therefore sees the base
	/// members together with the subclass's own.
	/// </summary>
	[System.Serializable]
	public class CommonCBData
	{
		/// <summary>
		/// No range is enforced on this code, and only ToString in this file reads it. When the
		/// payload omits it, the value stays 0.
		/// </summary>
		public int ResCode;
		public string ResMessage;

		public string ClientVersion;
		public string MarketURL;
		public int CodeDataVersion;

		/// <summary>
		/// As an enum field it still accepts a numeric payload value that GLEnum.CommonState does
		/// not define. ToString then prints the bare number instead of a member name.
		/// </summary>
		public GLEnum.CommonState State;
		/// <summary>
		/// Kept as text rather than a DateTime, so whatever format the payload uses passes through
		/// unparsed. StateDurationTime is a separate long whose unit is not fixed by this code.
		/// </summary>
		public string StateStartTime;
		public long StateDurationTime;

		/// <summary>
		/// Builds one line from all eight fields, in declaration order, with string.Format, which
		/// writes a null argument as empty text. For example, ResCode 0 with a null ResMessage
		/// yields "ResCode : 0, ResMessage : , ClientVersion : ..." and the line continues with the
		/// remaining fields.
		/// </summary>
		public override string ToString ()
		{
			return string.Format ("ResCode : {0}, ResMessage : {1}, ClientVersion : {2}, MarketURL : {3}, CodeDataVersion : {4}, State : {5}, StateStartTime : {6}, StateDurationTime : {7}"
				, this.ResCode, this.ResMessage, this.ClientVersion, this.MarketURL, this.CodeDataVersion, this.State, this.StateStartTime, this.StateDurationTime);
		}
	}

	/// <summary>
	/// Adds a scene array on top of the inherited response fields, so one object carries both the
	/// status values and the scenes.
	/// </summary>
	[System.Serializable]
	public class VisualNovelSceneDataList : JStruct.CommonCBData
	{
		/// <summary>
		/// This is null rather than empty when the payload has no scenes, because array fields
		/// default to null, so loops over it need a null check first.
		/// </summary>
		public SceneData[] SceneDataList;
        
        /// <summary>
        /// Each entry pairs a SceneID with four arrays of nested records. Those arrays are null
        /// when absent, just like the outer list.
        /// </summary>
        [System.Serializable]
        public struct SceneData
        {
            public int SceneID;
            public GLEnum.VNSceneMode SM;
            public string BI;
            public string BS;
            public string C1;
            public string C2;
            public string C3;
            public SceneBranch[] BL;
            public SceneEffect[] EL;
            public SceneCharacter[] CL;
            public SceneReward[] RL;
            
            /// <summary>
            /// Because it is nested inside SceneData, code outside the struct must name it as
            /// VisualNovelSceneDataList.SceneData.SceneBranch.
            /// </summary>
            [System.Serializable]
            public struct SceneBranch
            {
                public int ID;
                public int NS;
                public long NC;
            }

            [System.Serializable]
            public struct SceneCharacter
            {
                public int CO;

                public int ID;
                public GLEnum.VNSceneCharType CT;
                public GLEnum.VNSceneCharPos CP;
                public GLEnum.VNSpriteFadeType FT;
            }

            [System.Serializable]
            public struct SceneEffect
            {
                public int EO;
                public string EN;
                public float PX;
                public float PY;
                public GLEnum.VNSceneEffectType ET;
                public GLEnum.VNSpriteFadeType FT;
                public string SN;
            }

            /// <summary>
            /// Same field layout as ShrineExplorationData.RewardData and
            /// QuestData.MissionData.MissionReward: an enum, a long and two ints. It is still a
            /// distinct type, so values must be copied field by field to move between them.
            /// </summary>
            [System.Serializable]
            public struct SceneReward
            {
                public GLEnum.QuestRewardType RT;
                public long RC;
                public int TG;
				public int RTG;
            }
        }
	}

	
	/// <summary>
	/// Four independent tables with no index between them. Finding the AttackTypeData row for an
	/// ArmUnitData.AttackType means scanning AttackTypeDataList for the equal enum value, since no
	/// keyed collection is kept here.
	/// </summary>
	[System.Serializable]
	public struct ArmUnitCodeData
	{
		public ArmUnitData[] ArmUnitDataList;
		public ArmSectionData[] ArmSectionDataList;
		public AttackTypeData[] AttackTypeDataList;
		public WeaponData[] WeaponDataList;

        /// <summary>
        /// Holds two attack rule sets side by side, marked by the suffixes 1 and 2. Each set has a
        /// target section, a priority type, a point coefficient, two condition sections with their
        /// coefficients, and a condition type. Only set 2 has the extra ATKStrategyEffectName2FmID
        /// field.
        /// </summary>
        [System.Serializable]
        public struct ArmSectionData
        {
            public GLEnum.ArmSectionType ArmSection;
            public long SectionNameFmID;

            public int ATKTurnPriority;
            public int DEFTurnPriority;

			/// <summary>
			/// Kept apart from ATKTurnPriority and DEFTurnPriority, so the two pairs can differ for
			/// the same section.
			/// </summary>
			public int EXPATKTurnPriority;
			public int EXPDEFTurnPriority;

            public long ATKStrategyName1FmID;

            public GLEnum.ArmSectionType ATKTGSectionType1;
            public GLEnum.ArmATKTGPriorityType ATKTGPriorityType1;
            public float ATKPointCoef1;

            public GLEnum.ArmSectionType ATKCondASectionType1;
            public GLEnum.ArmSectionType ATKCondDSectionType1;
            public float ATKCondACoef1;
            public float ATKCondDCoef1;
            public GLEnum.ArmATKConditionType ATKConditionType1;

            public long ATKStrategyName2FmID;
            public long ATKStrategyEffectName2FmID;

            public GLEnum.ArmSectionType ATKTGSectionType2;
            public GLEnum.ArmATKTGPriorityType ATKTGPriorityType2;
            public float ATKPointCoef2;

            public GLEnum.ArmSectionType ATKCondASectionType2;
            public GLEnum.ArmSectionType ATKCondDSectionType2;
            public float ATKCondACoef2;
            public float ATKCondDCoef2;
            public GLEnum.ArmATKConditionType ATKConditionType2;
        }

		/// <summary>
		/// ArmUnitType is a plain int, while ArmSection and ArmCategory are GLEnum values.
		/// Comparing unit types therefore involves no enum cast, but comparing sections does.
		/// </summary>
		[System.Serializable]
		public struct ArmUnitData
		{
			public int ArmUnitType;
			public GLEnum.ArmSectionType ArmSection;
			public GLEnum.ArmCategoryType ArmCategory;
			public long NameFmID;
			public long DescriptionFmID;
            public string ProfileSpriteName;
            public string IconSpriteName;
			public GLEnum.BuildingType DrillBuildingType;

			public int DrillExpPoint;

			public int DrillReqGold;
			public int DrillReqFood;
			public int DrillReqWood;
			public int DrillReqIron;
			/// <summary>
			/// The only drill cost held as a float; the four resource costs are whole ints.
			/// </summary>
			public float DrillReqTime;

			public GLEnum.ArmAttackType AttackType;

			public int HitPoint;
			public int AttackUnitPoint;
			public int AttackWallPoint;
			public int LightArmorPoint;
			public int HeavyArmorPoint;
			public int MagicArmorPoint;

			public int BattleReqFood;

			public int MovingPoint;
			public int ConvoyPoint;
			public int DeploymentPoint;

			/// <summary>
			/// Both requirement arrays are null rather than empty when the payload omits them. A
			/// unit without prerequisites can therefore arrive either way, and readers must handle
			/// null as well as length zero.
			/// </summary>
			public ReqBuilding[] ReqBuildingList;
			public ReqTech[] ReqTechList;

            /// <summary>
            /// These are enum values, not positions in WeaponDataList, so finding a WeaponData row
            /// means comparing its WeaponType.
            /// </summary>
            public GLEnum.WeaponType[] WeaponList;

            /// <summary>
            /// Has the same fields as BuildingData.LevelData.ReqBuilding but is a separate type, so
            /// the two cannot be assigned to each other.
            /// </summary>
            [System.Serializable]
            public struct ReqBuilding
            {
                public GLEnum.BuildingType ReqBuildingType;
                public int ReqBuildingLevel;
            }

            [System.Serializable]
            public struct ReqTech
            {
                public int ReqTechType;
                public int ReqTechLevel;
            }
		}

        /// <summary>
        /// Holds one coefficient for each of the three armor point fields in ArmUnitData. No
        /// arithmetic in this file combines them.
        /// </summary>
        [System.Serializable]
        public struct AttackTypeData
        {
            public GLEnum.ArmAttackType AttackType;
            public long AttackTypeNameFmID;

            public float LightArmorCoef;
            public float HeavyArmorCoef;
            public float MagicArmorCoef;
        }

        [System.Serializable]
        public struct WeaponData
        {
            public GLEnum.WeaponType WeaponType;
            public GLEnum.WeaponCategory WeaponCategory;
            public long NameFmID;
            public string ProfileSpriteName;
        }
	}

	[System.Serializable]
	public struct BuildingCodeData
	{
		public BuildingData[] BuildingDataList;
		public ShrineExplorationData[] ShrineExplorationDataList;

		/// <summary>
		/// MaxLevel and the length of LevelDataList are stored separately, and nothing here keeps
		/// them in step. Each LevelData also carries its own Level, so array position and level
		/// number need not agree.
		/// </summary>
		[System.Serializable]
		public struct BuildingData
		{
			public GLEnum.BuildingType BuildingType;
			public GLEnum.TerritoryLandType LandType;
			public int MaxLevel;
			public long NameFmID;
			public long TipFmID;
			public long DescriptionFmID;

			public LevelData[] LevelDataList;

			[System.Serializable]
			public struct LevelData
			{
				public int Level;

				public int ReqGold;
				public int ReqFood;
				public int ReqWood;
				public int ReqIron;
				/// <summary>
				/// A whole-number time, unlike ArmUnitData.DrillReqTime, which is a float.
				/// </summary>
				public int ReqTime;
                public int Prosperity;
                public int ReqProsperity;

				public long BuffInfoFmID;

				public ReqBuilding[] ReqBuildingList;
				public ReqTech[] ReqTechList;
				public Effect[] EffectList;

				[System.Serializable]
				public struct Effect
				{
					/// <summary>
					/// Stored as a double, so it keeps more precision than the float coefficients
					/// used in ArmSectionData and AttackTypeData.
					/// </summary>
					public GLEnum.BuffEffectType EffectType;
					public double EffectValue;
				}

				[System.Serializable]
				public struct ReqBuilding
				{
					public GLEnum.BuildingType ReqBuildingType;
					public int ReqBuildingLevel;
				}

				[System.Serializable]
				public struct ReqTech
				{
					public int ReqTechType;
					public int ReqTechLevel;
				}
			}
		}

        /// <summary>
        /// Rows are found by building level rather than by an ID field, and nothing here enforces
        /// one row per level.
        /// </summary>
        [System.Serializable]
        public struct ShrineExplorationData
        {
            public int HellgateBuildingLevel;

            public long TitleFmID;
            public long DescriptionFmID;

            public string ProfileSpriteName;

            public string EssenceIconSpriteName;
            public string ItemIconSpriteName;

            /// <summary>
            /// A double probability, whereas ItemEnchantData.Probability and
            /// ItemEnchantData.PlusProbability are floats.
            /// </summary>
            public double HellItemProb;
            public int MemberMaxCount;

            public RewardData[] RewardList;

            [System.Serializable]
            public struct RewardData
            {
                public GLEnum.QuestRewardType RewardType;
                public long RewardCount;
                public int RewardTarget;
                public int ReplaceTarget;
            }
        }
    }

	[System.Serializable]
	public struct BundleInfoCodeData
	{
		public BundleData[] BundleDataList;

		[System.Serializable]
		public struct BundleData
		{
			public GLEnum.BundleType BundleType;
			public int BundleVersion;
			/// <summary>
			/// An int rather than a bool, so any integer in the payload is accepted as is.
			/// </summary>
			public int MultiLangFlag;
			/// <summary>
			/// As a float it keeps only about seven significant digits. The unit is not fixed by
			/// this code.
			/// </summary>
			public float BundleFileSize;
		}
	}

	[System.Serializable]
	public struct EventCodeData
	{
		public EventData[] EventDataList;
		public WeeklyData[] WeeklyDataList;
		public WeeklyEventData[] WeeklyEventDataList;
		public LoginTotalRewardData[] LoginTotalRewardDataList;

		[System.Serializable]
		public struct EventData
		{
			public int EventID;
			public int EventType;
			public int MarketType;
			public int HideShopItemType;

			public long TitleFmID;
			public long DescriptionFmID;

			public string ProfileSpriteName;
			public string IconSpriteName;

			public string URLScheme;

			/// <summary>
			/// Start is stored as text and duration as a long, the same pairing as
			/// CommonCBData.StateStartTime and StateDurationTime. No parsing or end-time arithmetic
			/// happens here.
			/// </summary>
			public string StartTime;
			public long DurationTime;
		}

		[System.Serializable]
		public struct LoginTotalRewardData
		{
			public int TotalLoginCount;
			/// <summary>
			/// An int here, while SceneReward.RT and MissionReward.RewardType are
			/// GLEnum.QuestRewardType, so moving a value between them needs an explicit cast.
			/// </summary>
			public int RewardType;
			public long RewardCount;
			public int RewardTarget;
			public int ReplaceTarget;
		}

		[System.Serializable]
		public struct WeeklyData
		{
			public int WeeklyID;

			public long TitleFmID;

			public string ProfileSpriteName;
			public string IconSpriteName;

			public int ProgressFlag;

			/// <summary>
			/// Plain ints with no type tie to WeeklyEventData. Any link to WeeklyEventDataList
			/// rests only on matching WeeklyEventID values.
			/// </summary>
			public int[] WeeklyEventIDList;
		}

		[System.Serializable]
		public struct WeeklyEventData
		{
			public int WeeklyEventID;
			public long TitleFmID;
			public long DescriptionFmID;

			public string ProfileSpriteName;
		}
	}

	/// <summary>
	/// A flat list of long keys paired with strings, with no dictionary built here. A lookup by FID
	/// is therefore a linear scan unless a caller indexes the array first, and duplicate FIDs are
	/// not rejected.
	/// </summary>
	[System.Serializable]
	public struct FormatCodeData
	{
		public FormatData[] FormatDataList;

		[System.Serializable]
		public struct FormatData
		{
			public long FID;
			public string Val;
		}
	}

	/// <summary>
	/// Mixes single guild settings, such as diamond counts, name-length bounds, intervals and
	/// rates, with seven tables of nested records.
	/// </summary>
	[System.Serializable]
	public struct GuildCodeData
	{
		public int GuildCreateDiaCount;
		public int GuildMarkChangeDiaCount;
		public int GuildNameChangeDiaCount;
		public int GuildUserBlockDiaCount;

		public int BankruptcyDiaCount;

		public int TaskSecondsPerDiamond;

		public int ConstructionLineCount;

		public int ShrineActivationMaxCount;
        public int ShrineBuildingMaxCount;

		/// <summary>
		/// Bounds come as two separate ints, and no check here ensures that the minimum does not
		/// exceed the maximum.
		/// </summary>
		public int MinCharGuildName;
		public int MaxCharGuildName;

		public int MinCharAuthorityName;
		public int MaxCharAuthorityName;

		public long BankruptcyDurationTime;
		public long BankruptcyReqInterval;
		public long BankruptcyGuildJoinInterval;

		public long DiplomacyReqInterval;
		public long DiplomacyReqDurationTime;

		public long IndependenceReqInterval;

		/// <summary>
		/// Alliance, peace and war adjustments are independent floats. No code here applies them or
		/// makes them mutually exclusive.
		/// </summary>
		public float AllianceTradeGoldIncRate;
		public float AllianceATKPointRedRate;
		public int AllianceReputationPoint;

		public float PeaceATKPointRedRate;
		public int PeaceReputationPoint;

		public float WarTradeGoldRedRate;
		public float WarATKPointIncRate;
		public float WarExpPointIncRate;

        public float SlaveTaxRate;

        public GuildBuildingData[] GuildBuildingDataList;
		public GuildBuildingPeriodDiscount[] GuildBuildingPeriodDiscountList;
		public GuildMarkData[] GuildMarkDataList;
		public GuildMarkPaymentData[] GuildMarkPaymentDataList;
		public GuildStatusData[] GuildStatusDataList;
		public GuildManageData[] GuildManageDataList;
		public GuildDonationResource[] GuildDonationResourceList;

		[System.Serializable]
		public struct GuildBuildingData
		{
			/// <summary>
			/// An int here, while BuildingCodeData.BuildingData uses GLEnum.BuildingType, so the
			/// two building type fields cannot be compared without a cast.
			/// </summary>
			public int BuildingType;
			public GLEnum.GuildBuildingCategory BuildingCategory;
			public int MaxLevel;

			public long NameFmID;
			public long DescriptionFmID;

            public string ProfileSpriteName;

			public LevelData[] LevelDataList;

			public EffectDesc[] EffectDescList;
            public EffectArmUnit[] EffectArmUnitList;

			/// <summary>
			/// Both this array and the one inside each LevelData resolve to
			/// GuildBuildingData.UsingData. LevelData declares no UsingData of its own, so name
			/// lookup falls through to the enclosing type.
			/// </summary>
			public UsingData[] UsingDataList;

			[System.Serializable]
			public struct LevelData
			{
				public int Level;

				public int ReqGold;
				public int ReqWater;
				public int ReqFire;
				public int ReqLight;
				public int ReqWind;
				public int ReqEarth;
				public int ReqTime;

                /// <summary>
                /// The shrine count needed for this level sits beside the resource costs. The
                /// Effect and PrimaryEffect entries below also carry a ShrineCountFlag.
                /// </summary>
                public int ReqShrineCount;

                public int ReqContribution;

				public long BuffInfoFmID;

				public ReqBuilding[] ReqBuildingList;

				public Effect[] EffectList;
                /// <summary>
                /// Effect and PrimaryEffect have identical fields but are separate types. An entry
                /// cannot move between EffectList and PrimaryEffectList without copying each field.
                /// </summary>
                public PrimaryEffect[] PrimaryEffectList;

                public UsingData[] UsingDataList;

				[System.Serializable]
				public struct Effect
				{
					public GLEnum.GuildBuffEffectType EffectType;
					public double EffectValue;
                    public int ShrineCountFlag;
				}

                [System.Serializable]
                public struct PrimaryEffect
                {
                    public GLEnum.GuildBuffEffectType EffectType;
                    public double EffectValue;
                    public int ShrineCountFlag;
                }

				[System.Serializable]
				public struct ReqBuilding
				{
					/// <summary>
					/// An int, while BuildingCodeData's ReqBuilding uses GLEnum.BuildingType for
					/// the field of the same name.
					/// </summary>
					public int ReqBuildingType;
					public int ReqBuildingLevel;
				}
			}

			[System.Serializable]
			public struct UsingData
			{
                public int ReqGold;
				public int ReqWater;
				public int ReqFire;
				public int ReqLight;
				public int ReqWind;
				public int ReqEarth;
			}

			[System.Serializable]
			public struct EffectDesc
			{
				public GLEnum.GuildBuffEffectType EffectType;

				public long DescriptionFmID;

                /// <summary>
                /// An int rather than a bool, so it accepts any integer. EffectDesc ties to an
                /// effect only through a matching EffectType value.
                /// </summary>
                public int PrimaryEffectFlag;
			}

            [System.Serializable]
            public struct EffectArmUnit
            {
                public GLEnum.GuildBuffEffectType EffectType;

                public int EffecteeArmUnit;
            }
		}

		[System.Serializable]
		public struct GuildBuildingPeriodDiscount
		{
            public int UsingPeriod;

			/// <summary>
			/// Stored as a double here, while ShopItemPeriodDiscount.DiscountRate is a float.
			/// Neither list is sorted or checked for duplicate periods in this file.
			/// </summary>
			public double DiscountRate;
		}

		[System.Serializable]
		public struct GuildDonationResource
		{
			public GLEnum.GuildResourceType ResourceType;
			/// <summary>
			/// Holds one donation amount per resource type. Nothing here enforces one row per
			/// ResourceType.
			/// </summary>
			public int DonationCount;
		}

		[System.Serializable]
		public struct GuildManageData
		{
			public GLEnum.GuildManageType ManageID;

            public long ManageTitleFmID;
            public long DescriptionFmID;

            public string ProfileSpriteName;

            public int AuthorityID;
		}

		[System.Serializable]
		public struct GuildMarkData
		{
            public int MarkID;

            public int MarkCategory;

            public string ProfileSpriteName;
		}

		[System.Serializable]
		public struct GuildMarkPaymentData
		{
			public int MarkCategory;

			public long MarkCategoryNameFmID;

			public int MarkDiaCount;
		}

		[System.Serializable]
		public struct GuildStatusData
		{
			public GLEnum.GuildStatusType StatusID;

            public long StatusTitleFmID;
            public long DescriptionFmID;

            public string ProfileSpriteName;
		}
	}

	[System.Serializable]
	public struct HeroUnitCodeData
	{
		public HeroUnitData[] HeroUnitDataList;
        public HeroSectionData[] HeroSectionDataList;
		public HeroSkillData[] HeroSkillDataList;
		public HeroItemData[] HeroItemDataList;
        public ItemEquipEffectData[] ItemEquipEffectDataList;
		public ItemEnchantData[] ItemEnchantDataList;

        /// <summary>
        /// Each item holds two nested arrays, effects and rewards, and both are null when the
        /// payload omits them.
        /// </summary>
        [System.Serializable]
        public struct HeroItemData
        {
            public int ItemID;
            public GLEnum.ItemCategory ItemCategory;
            public GLEnum.ItemType ItemType;
            public GLEnum.ItemGrade Grade;
            public GLEnum.ItemAttribute Attribute;
            public int Value;
            public long NameFmID;
            public long DescriptionFmID;
            public string ProfileSpriteName;

            public Effect[] EffectList;

            public Reward[] RewardList;

            [System.Serializable]
            public struct Effect
            {
                /// <summary>
                /// Shares its name and int type with ItemEquipEffectData.EquipEffectType. No
                /// reference joins the two, so they connect only by equal values.
                /// </summary>
                public int EquipEffectType;
                public GLEnum.BuffEffectType EffectType;
                public GLEnum.HeroItemEffectCategory EffectCategory;
                public double EffectValue;

                /// <summary>
                /// A collaboration hero and its own effect value sit beside the base EffectValue.
                /// Both are plain numbers with no link checked here.
                /// </summary>
                public int CollaboHeroID;
                public double CollaboEffectValue;

                public long DescriptionFmID;

                /// <summary>
                /// Arm unit types held as plain ints, the same type as ArmUnitData.ArmUnitType.
                /// </summary>
                public int[] EffectArmUnitList;

                public float Correction;
                public int PercentFlag;
            }

            [System.Serializable]
            public struct Reward
            {
                /// <summary>
                /// Generic slots typed int, long, int and int. Nothing in this file gives them a
                /// meaning.
                /// </summary>
                public int RewardVal1;
                public long RewardVal2;
                public int RewardVal3;
                public int RewardVal4;
            }
        }

        /// <summary>
        /// Holds one coefficient per stat, in the same order as the six stat fields of
        /// HeroUnitData, from Strength to Luck.
        /// </summary>
        [System.Serializable]
        public struct HeroSectionData
        {
            public GLEnum.ArmSectionType ArmSection;

            public GLEnum.HeroStatCoefType StatCoefType;
			public float StrengthCoef;
			public float IntelligenceCoef;
			public float DexterityCoef;
			public float ConditionCoef;
			public float CharmCoef;
			public float LuckCoef;
        }

        [System.Serializable]
		public struct HeroSkillData
		{
			public int SkillID;
			public GLEnum.HeroSkillCategory SkillCategory;
			public GLEnum.HeroSkillType SkillType;
            public int SkillTransType;
			public long NameFmID;
			public long DescriptionFmID;

            public string ProfileSpriteName;

            /// <summary>
            /// A double probability; no range is checked.
            /// </summary>
            public double Probability;

			public Effect[] EffectList;

			/// <summary>
			/// Both are plain int arrays that are null when absent. CollaboHeroList entries share
			/// the int type of HeroUnitData.HeroID.
			/// </summary>
			public int[] CollaboHeroList;
            public int[] EffectArmUnitList;

			[System.Serializable]
			public struct Effect
			{
				public GLEnum.BuffEffectType EffectType;
				public double EffectValue;
			}
		}

        [System.Serializable]
        public struct HeroUnitData
        {
            public int HeroID;

            public long NameFmID;
            public long ModifierFmID;
            public long FeatureInfoFmID;
            public long GreetingFmID;
            public long DescriptionFmID;

            public GLEnum.UnitSexType Sex;

            public GLEnum.UnitPersonalityType Personality;

            public GLEnum.HeroCardType CardType;
            /// <summary>
            /// A long, while the other numeric hero fields are ints.
            /// </summary>
            public long Collection;

            public string CardSpriteName;
            public string ProfileSpriteName;

            public int Level;
            public int Grade;
            public int Importance;

            public int Strength;
            public int Intelligence;
            public int Dexterity;
            public int Condition;
            public int Charm;
            public int Luck;

            public long ExpPoint;
            public float ExpIncRate;

            public GLEnum.ArmSectionType ArmSection;
            public GLEnum.ArmAttackType AttackType;

            public int HitPoint;
            public int AttackPoint;
            public int LightArmorPoint;
            public int HeavyArmorPoint;
            public int MagicArmorPoint;
            public int BattleReqFood;

            public int MovingPoint;
            public int ConvoyPoint;
            public int DeploymentPoint;

            /// <summary>
            /// Plain ints rather than GLEnum.ArmSectionType values, so comparing an entry with
            /// ArmSection needs a cast.
            /// </summary>
            public int[] ComingSectionList;

            public Skill[] SkillList;
            public Item[] ItemList;

            [System.Serializable]
            public struct Item
            {
                public int SlotID;

                public GLEnum.ItemType ItemType;
            }

            /// <summary>
            /// Each entry pairs a skill with a slot and a hero level. Nothing here prevents two
            /// entries from sharing a slot or listing the same SkillID twice.
            /// </summary>
            [System.Serializable]
            public struct Skill
            {
                public int SkillID;
                public int SlotID;

                public int HeroLevel;
            }
        }


		/// <summary>
		/// Two float probabilities, one paired with PlusReqDiamond. Neither has its range checked,
		/// and the struct has no field of its own that names an item.
		/// </summary>
		[System.Serializable]
		public struct ItemEnchantData
		{
			public int EnchantValue;
			public int Grade;

			public int ReqEssence;

            public float Probability;

            public int PlusReqDiamond;
            public float PlusProbability;
		}

		[System.Serializable]
		public struct ItemEquipEffectData
		{
			public int EquipEffectType;
			/// <summary>
			/// A float rate per equip effect type. Nothing here enforces one row per
			/// EquipEffectType.
			/// </summary>
			public float EnchantIncRate;

			public string ProfileSpriteName;
		}
	}


	/// <summary>
	/// A large flat record of single settings followed by eleven tables. Assigning it copies every
	/// field, but the arrays stay shared.
	/// </summary>
	[System.Serializable]
	public struct ManageInfoCodeData
	{
		public long PolicyTitleFmID;
		public long PolicyContentsFmID;
        public long PrivacyTitleFmID;
        public long PrivacyContentsFmID;

		public int PolicyVersion;

		public long NameFilterTextFmID;
		public long ChattingFilterTextFmID;

		/// <summary>
		/// Each length rule comes as a separate min and max int, and no check here orders the two.
		/// </summary>
		public int MinCharGameID;
		public int MaxCharGameID;

		public int MinCharPassword;
		public int MaxCharPassword;

		public int MinCharNickName;
		public int MaxCharNickName;

		public int MinCharTerrName;
		public int MaxCharTerrName;

		public int MinCharHeroGreeting;
		public int MaxCharHeroGreeting;

		public int MinCharHeroComment;
		public int MaxCharHeroComment;

		public int DiscountReqDiaCount;

		/// <summary>
		/// Four separate seconds-per-diamond rates. GuildCodeData.TaskSecondsPerDiamond has the
		/// same name but is an independent field in another struct.
		/// </summary>
		public int TaskSecondsPerDiamond;
		public int ActionSecondsPerDiamond;
		public int ETCSecondsPerDiamond;
		public int SettlementSecondsPerDiamond;

		public int TaskSecondsRedDefaultDiaCount;

		public int TaskSecondsRedDiaCount;
		public float TaskSecondsRedRate;

		public int QuickSlotDiaCount;
		public int HeroStatResetDiaCount;

        public int AbandonTerritoryDiaCount;

        public int GuildActiveBuildingResetDiaCount;

		/// <summary>
		/// A base diamond count paired with a float increase rate. How the two combine is not
		/// computed in this file.
		/// </summary>
		public int HeroMaxPlusDiaCount;
		public float HeroMaxPlusDiaIncRate;

		public float HeroDrillExpPointRate;
		public float HeroDrillReqGoldCoef;

		public float HeroAttrTransExpPointRedRate;

        public int AllHeroHealingDiaCount;

        public long PrimaryTerrInterval;
		public int PrimaryTerrDiaCount;
		public float PrimaryTerrDiaIncRate;

		public int AllTradeDiaCount;
		public int AllTradeReqTechType;

		public float ArmUnitDrillResIncRate;

		public long SettlementActionInterval;

		public int TotalLoginRewardListCount;

		public int VIPNextLevelListCount;

		public float BuyDiaBonusRate;

		public int VIPMovingAllowFlag;

		/// <summary>
		/// Three distances held as doubles; their unit is not fixed by this code.
		/// </summary>
		public double KingdomDistance;
		public double WorldDistance;
		public double ExploreDistance;

		public float ActionReqFoodRate;

		public float CreateBigCrackProb;

		public int AllExpReqTechType;

		public int KingdomTerritoryPoint;

		public long TerrProtectionRestrictInterval;

		public float HeroCaptureUnitRedRate;

		public int ATKRedKingdomDiff;
		public float ATKRedRatePerKingdom;

		public int ShrineTempBattleKingdomDiff;

		/// <summary>
		/// Kept as text; no parsing happens here.
		/// </summary>
		public string DailyQuestTime;

		public float BkcyGuildMerchantQuestRewardIncRate;

		public int PrimaryQuestID;
		public int PrimaryQuestMissionID;

		/// <summary>
		/// Both alias strings are stored exactly as the payload gives them.
		/// </summary>
		public string NickNameAliasString;
		public string TerrNameAliasString;

		public int MessageMaxCountToKeep;
		public long UserMessageDurationTime;

		public int FBInvitationLimitCount;
		public long FBInvitationDurationTime;

		public int AbandonShrineDiaCount;

		public long ShrineActionInterval;

		public long ShrineExpDurationTime;
		public long ShrineExpInterval;
		public long ShrineExpInviteInterval;
		public int ShrineExpHellItemID;

		public int ShrineNoticeDiaCount;
		public int ShrineMessageDiaCount;
		public int ShrineMessageChangeDiaCount;
		public int ShrineMessageDelayDiaCount;
		public long ShrineMessageDurationTime;

		public int ShrineNoticeMinChar;
		public int ShrineNoticeMaxChar;
		public int ShrineMessageMinChar;
		public int ShrineMessageMaxChar;

		public float ArmUnitHealingResRate;

		public float MasterHeroArmSectionATKBuff;

		public int HeroMaxLevel;

		public float ItemEnchantReqDiaRate;
		/// <summary>
		/// A base rate with separate min and max floats. No clamping between them happens in this
		/// file.
		/// </summary>
		public float ItemBreakReturnRate;
        public float ItemBreakReturnRateMin;
        public float ItemBreakReturnRateMax;

		public float ExpBigCrackProb;

		public float SkillTransSuccessProb;

		public int RequestFamilyMaxCount;

        /// <summary>
        /// A link held as plain text; nothing here checks its form.
        /// </summary>
        public string FBBoastLinkURL;

        public int ShrineCorpsCallDiaCount;
        public int ShrineCorpsCallReputationValue;
        public int ShrineCorpsCallHeroID;

        public long NPCActionEndInterval;

        public int RealWorldCount;

        /// <summary>
        /// These are ints, unlike the long intervals elsewhere in this struct, so the two groups
        /// cannot share one unit type.
        /// </summary>
        public int ClientVersionCheckIntervalDay;
        public int NoticeIntervalDay;
		public int ShopItemCoffeeIntervalDay;
		public int ShopItemSubscRemindingDay;

		public long TradeQuickSaleInterval;
		public float TradeQuickSaleRedRate;

		public KingdomActionType[] KingdomActionTypeList;
		public BoardData[] BoardDataList;
		public SignalLightData[] SignalLightDataList;
		public SkillTransPayment[] SkillTransPaymentList;
		public AttributeTransPayment[] AttributeTransPaymentList;

		public PrimaryTerrEffect[] PrimaryTerrEffectList;
		public ChangeTempleHero[] ChangeTempleHeroList;

		public BigCrackProbInc[] BigCrackProbIncList;

		public HeroGradeCollectReward[] HeroGradeCollectRewardList;

		public KakaoInvitationReward[] KakaoInvitationRewardList;

        public FaceBookBoast[] FaceBookBoastList;

		/// <summary>
		/// Three enum values per row. Nothing here enforces one row per pairing of land type and
		/// holding type.
		/// </summary>
		[System.Serializable]
		public struct KingdomActionType
		{
			public GLEnum.KingdomLandType KingdomLandType;
			public GLEnum.KingdomLandHoldingType LandHoldingType;
			public GLEnum.KingdomActionType ActionType;
		}

		[System.Serializable]
		public struct BoardData
		{
			public int BoardID;

			public GLEnum.ManageBoardType BoardType;

			public string BoardTitle;
			public string BoardURL;
			public string Description;

			public string ProfileSpriteName;
		}

		/// <summary>
		/// A minimum and a maximum duration per type. Rows are not checked for order or overlap.
		/// </summary>
		[System.Serializable]
		public struct SignalLightData
		{
			public GLEnum.SignalLightType SignalLightType;
			public long LoginMinDurationTime;
			public long LoginMaxDurationTime;
		}

		/// <summary>
		/// GoldCount is a long but DiamondCount is an int, so the two costs have different ranges.
		/// </summary>
		[System.Serializable]
		public struct SkillTransPayment
		{
			public int HeroGrade;
			public int SkillSlotID;
			public long GoldCount;
			public int DiamondCount;	
		}

		[System.Serializable]
		public struct AttributeTransPayment
		{
			public GLEnum.HeroAttrTransType TransType;
			public int DiamondCount;	
		}

		[System.Serializable]
		public struct PrimaryTerrEffect
		{
			public GLEnum.BuffEffectType EffectType;
			public double EffectValue;

		}

		[System.Serializable]
		public struct ChangeTempleHero
		{
			public int HeroGrade;
			public int DiamondCount;
		}

		[System.Serializable]
		public struct BigCrackProbInc
		{
			public int HeroLevel;
			public float Probability;
		}

		[System.Serializable]
		public struct HeroGradeCollectReward
		{
			public int Grade;
			public int RewardType;
			/// <summary>
			/// An int here, while MissionReward.RewardCount and
			/// ShrineExplorationData.RewardData.RewardCount are longs, so copying from those fields
			/// can overflow.
			/// </summary>
			public int RewardCount;
			public int RewardTarget;
			public int ReplaceTarget;	
		}

		[System.Serializable]
		public struct KakaoInvitationReward
		{
			public int InvitationCount;
			/// <summary>
			/// Same layout as HeroGradeCollectReward, but keyed by InvitationCount instead of
			/// Grade.
			/// </summary>
			public int RewardType;
			public int RewardCount;
			public int RewardTarget;
			public int ReplaceTarget;	
		}

        [System.Serializable]
        public struct FaceBookBoast
        {
            public int FBBoastID;
            public string ImageURL;
            /// <summary>
            /// Three unnamed condition ints sit beside ConditionType. This file gives them no
            /// meaning.
            /// </summary>
            public GLEnum.FacebookShareType ConditionType;
            public int Condition1;
            public int Condition2;
            public int Condition3;
            public int RewardType;
            public int RewardCount;
            public int RewardTarget;
            public int ReplaceTarget;
        }
	}

	[System.Serializable]
	public struct QuestCodeData
	{
        /// <summary>
        /// Quests nest missions, and missions nest end conditions and rewards, so each level's
        /// array may be null when absent.
        /// </summary>
        public QuestData[] QuestDataList;
        public MainStartIntro[] MainStartIntroList;

        /// <summary>
        /// Pairs two ints. No reference ties MissionID to MissionData, so the two connect only by
        /// matching values.
        /// </summary>
        [System.Serializable]
        public struct MainStartIntro
        {
            public int IntroID;
            public int MissionID;
        }

		[System.Serializable]
		public struct QuestData
		{
			public int QuestID;
			public GLEnum.QuestType QuestType;
            public GLEnum.DailyQuestType DailyQuestType;
			public GLEnum.QuestTargetType QuestTarget;

			public long QuestTitleFmID;
			public long DescriptionFmID;

			public string ProfileSpriteName;

			public MissionData[] MissionDataList;

			[System.Serializable]
			public struct MissionData
			{
				public int MissionID;

				public long MissionTitleFmID;
				public long MissionMessageFmID;

				public int ReqTime;

                /// <summary>
                /// Shares the int type of VisualNovelData.VisualNovelID. A zero is simply the
                /// default when the payload leaves it out.
                /// </summary>
                public int VisualNovelID;

				public EndCondition[] EndConditionList;
				public MissionReward[] MissionRewardList;

				[System.Serializable]
				public struct EndCondition
				{
					public int ConditionID;
					public GLEnum.QuestEndType ConditionType;

					/// <summary>
					/// Condition1 is a long while Condition2 through Condition5 are ints, so only
					/// the first slot can hold values beyond the int range.
					/// </summary>
					public long Condition1;
					public int Condition2;
					public int Condition3;
					public int Condition4;
					public int Condition5;
				}


				[System.Serializable]
				public struct MissionReward
				{
					public GLEnum.QuestRewardType RewardType;
					public long RewardCount;
					public int RewardTarget;
					public int ReplaceTarget;
				}
			}
		}
	}

	[System.Serializable]
	public struct ShopItemCodeData
	{
		public ShopItemData[] ShopItemDataList;
		public ShopItemCashData[] ShopItemCashDataList;
        public ShopItemPeriodDiscount[] ShopItemPeriodDiscountList;

        /// <summary>
        /// Counts and prices are doubles, so fractional amounts survive deserialization. Market
        /// identifiers stay as plain strings.
        /// </summary>
        [System.Serializable]
        public struct ShopItemCashData
        {
            public int ShopItemID;

            public int ItemGroupID;

            public GLEnum.MarketType MarketType;
            public GLEnum.ProductType ProductType;

            public string BundleIdentifier;
            public string MarketItemID;

            public double ItemCount;
            public double BonusItemCount;

            public int VIPPoint;

            public double PayCount;

            public string ItemBtnName;

            public long ItemNameFmID;
            public long DescriptionFmID;

            public string ProfileSpriteName;

            /// <summary>
            /// An int rather than a bool, so any integer is accepted.
            /// </summary>
            public int ShowFlag;
        }

        [System.Serializable]
        public struct ShopItemData
        {
            public int ShopItemID;

            public GLEnum.ShopItemCategory ItemCategory;
            public GLEnum.ShopItemType ItemType;
            public GLEnum.ShopItemRangeType ItemRange;

            public GLEnum.ShopPayCalcType PayCalcType;
            public GLEnum.ShopItemPayType PayType;

            /// <summary>
            /// As in ShopItemCashData, counts and the price are doubles, while VIPPoint stays an
            /// int.
            /// </summary>
            public double ItemCount;

            public int VIPPoint;

            public double PayCount;

            public long DurationTime;

            public long ItemNameFmID;
            public long DescriptionFmID;

            public string ProfileSpriteName;
            public string IconSpriteName;

            public double ItemVariable1;

            public int PackageFlag;

            public int ShowConditionID;

            public int ShrinePurchaseFlag;
        }

        [System.Serializable]
        public struct ShopItemPeriodDiscount
        {
            public int ExtensionCount;

            /// <summary>
            /// A float rate here, while GuildBuildingPeriodDiscount.DiscountRate is a double.
            /// </summary>
            public float DiscountRate;
        }
	}

	[System.Serializable]
	public struct TechCodeData
	{
        public TechData[] TechDataList;

		[System.Serializable]
		public struct TechData
		{
			public int TechType;
			public GLEnum.TechCategory TechCategory;

            public long NameFmID;
            public long DescriptionFmID;

            public string ProfileSpriteName;

			public long BuffInfoFmID;

			public int MaxLevel;

			public int ReqGold;
			public int ReqFood;
			public int ReqWood;
			public int ReqIron;
            public int ReqTime;

			/// <summary>
			/// Two float rates sit beside whole-number base costs and time. No per-level cost is
			/// derived in this file.
			/// </summary>
			public float ResIncRate;
			public float TimeIncRate;

			public int TechProsperity;

			/// <summary>
			/// Three arrays of the same shape, a tech type and a level, declared as separate types.
			/// Entries cannot move between ReqTechList, ViewTechList and HideTechList without
			/// copying each field.
			/// </summary>
			public ReqTech[] ReqTechList;
			public ViewTech[] ViewTechList;
			public HideTech[] HideTechList;

			public Effect[] EffectList;
            public EffectDesc[] EffectDescList;

			/// <summary>
			/// Plain ints, the same type as ArmUnitData.ArmUnitType.
			/// </summary>
			public int[] EffecteeArmUnitList;

            [System.Serializable]
            public struct Effect
            {
                public GLEnum.BuffEffectType EffectType;
				public double EffectValue;
			}

            /// <summary>
            /// Descriptions are tied to a Level value rather than to array position.
            /// </summary>
            [System.Serializable]
            public struct EffectDesc
            {
                public int Level;
                public long DescriptionFmID;
            }

            [System.Serializable]
            public struct HideTech
            {
                public int TechType;
                public int TechLevel;
            }

            [System.Serializable]
            public struct ReqTech
            {
                public int TechType;
                public int TechLevel;
            }

			[System.Serializable]
			public struct ViewTech
			{
				public int TechType;
				public int TechLevel;
			}
		}
	}

	[System.Serializable]
	public struct VIPInfoCodeData
	{
		public VIPData[] VIPDataList;

		[System.Serializable]
		public struct VIPData
		{
			public int VIPID;

			public int VIPLevel;
			public GLEnum.VIPClassType VIPClass;

			public int VIPPoint;

			public long DescriptionFmID;
			public string IconSpriteName;

			public Effect[] EffectList;

			[System.Serializable]
			public struct Effect
			{
				public GLEnum.VIPBuffEffectType EffectType;
				public double EffectValue;

                /// <summary>
                /// Adds a name field that the Effect records of BuildingData and TechData lack.
                /// </summary>
                public long EffectNameFmID;
			}
		}
	}

    [System.Serializable]
    public struct VisualNovelCodeData
    {
        /// <summary>
        /// Four independent tables. VisualNovelData refers to a category only through an int value,
        /// never by reference.
        /// </summary>
        public Category[] CategoryList;
        public VisualNovelData[] VisualNovelDataList;
        public Character[] CharacterList;
        public NPC[] NPCList;

        [System.Serializable]
        public struct Category
        {
            public int CategoryID;
            public long CategoryTitleFmID;
            public long SubTitleFmID;
            public long DescriptionFmID;
            public string ProfileSpriteName;
            public int MainQuestFlag;
            public int MissionID;
        }

        [System.Serializable]
        public struct VisualNovelData
        {
            public int VisualNovelID;
            /// <summary>
            /// Shares the int type of SceneData.SceneID. Order is stored, but nothing in this file
            /// sorts by it.
            /// </summary>
            public int StartSceneID;
            public long DescriptionFmID;
            public int Category;
            public int Order;
        }

        [System.Serializable]
        public struct Character
        {
            public int ID;
            public long CN;
            public string AN;
            public string HN;
            public string BN;
            public string EN;
            public float HPX;
            public float HPY;
            public float EPX;
            public float EPY;
        }
        
        [System.Serializable]
        public struct NPC
        {
            public int NPCID;
            public long NPCNameFmID;
        }
    }
}
