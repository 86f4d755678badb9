/*
 * Builds and lays out a battle board UI with two mirrored sides: the attacker on the left and
 * every other attack flag on the right. For each arm section, a fixed number of mark icons is
 * cloned from a hidden template and kept per side in a dictionary keyed by section.
 * SetStrategyUIData reads one battle log entry and lists its strategies as text rows. Through
 * SetArmSectionStrategy it then moves, tilts and highlights those marks and shows tactic lines.
 * Marks stay inactive until ShowBatchedItemUI activates them, which is when their nested component
 * wakes and the completion callback fires; ClearUIData destroys every clone so the board can be
 * rebuilt.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class BattleBoardUI : MonoBehaviour {

    /// <summary>
    /// Invoked at the end of each ShowBoardItemUI run. Awake resets it to null, so it must be
    /// assigned after the component has woken; AddComponent runs Awake at once on an active object.
    /// </summary>
    public Action m_InitCompleteCallback;

    GameObject m_LeftSideUIObj;
    GameObject m_LeftItemObj;
    GameObject m_LeftStrategyUIObj;
    GameObject m_LeftInfantryStrategyObj;
    GameObject m_LeftCavalryStrategyObj;

    GameObject m_RightSideUIObj;
    GameObject m_RightItemObj;
    GameObject m_RightStrategyUIObj;
    GameObject m_RightInfantryStrategyObj;
    GameObject m_RightCavalryStrategyObj;

    GameObject m_LeftStrategyItemUIObj;
    GameObject m_LeftStrategyItemSrcObj;
    GameObject m_RightStrategyItemUIObj;
    GameObject m_RightStrategyItemSrcObj;

    /// <summary>
    /// Cached in Awake from DM.Inst. SetStrategyUIData reads its round-count user ID and attacker
    /// ID alongside the log entry it is given.
    /// </summary>
    BattleLogInfoData m_BattleLogInfoData;

    // 병종 인게임 UI 관리하는 Dictionary (Key : 군단, Value : 그 군단에 해당하는(3병종이 힘합쳐질 수 있기 때문에) 리스트)
    Dictionary<GLEnum.ArmSectionType, List<BattleBoardTaticUI>> m_LeftItemDict;
    /// <summary>
    /// Keys are never None, because CreateArmSectionItem rejects None and existing keys. Each
    /// section therefore has at most one list of marks per side.
    /// </summary>
    Dictionary<GLEnum.ArmSectionType, List<BattleBoardTaticUI>> m_RightItemDict;

    /// <summary>
    /// Rows currently shown in each strategy panel. A list's Count decides where the next row is
    /// placed vertically, so the lists are cleared together with the panel children.
    /// </summary>
    List<BattleBoardStrategyItemUI> m_LeftStrategyItemUIList;
    List<BattleBoardStrategyItemUI> m_RightStrategyItemUIList;

    /// <summary>
    /// The containers are built before FindGameObject, so clear and lookup calls made right after
    /// Awake never meet null collections.
    /// </summary>
    void Awake()
    {
        m_BattleLogInfoData = DM.Inst.BattleLogInfoData;
        m_InitCompleteCallback = null;

        m_LeftItemDict = new Dictionary<GLEnum.ArmSectionType, List<BattleBoardTaticUI>>();
        m_RightItemDict = new Dictionary<GLEnum.ArmSectionType, List<BattleBoardTaticUI>>();

        m_LeftStrategyItemUIList = new List<BattleBoardStrategyItemUI>();
        m_RightStrategyItemUIList = new List<BattleBoardStrategyItemUI>();

        FindGameObject();
    }

    // GameObject 가져오기
    void FindGameObject()
    {
        // Each Find result is dereferenced at once. A missing child path throws
        // NullReferenceException here and leaves the later fields unset.
        m_LeftSideUIObj = transform.Find("LeftSide").gameObject;
        m_LeftItemObj = m_LeftSideUIObj.transform.Find("TacticUI").gameObject;
        m_LeftStrategyUIObj = m_LeftSideUIObj.transform.Find("StrategyUI").gameObject;
        m_LeftInfantryStrategyObj = m_LeftStrategyUIObj.transform.Find("Infantry").gameObject;
        m_LeftCavalryStrategyObj = m_LeftStrategyUIObj.transform.Find("Cavalry").gameObject;

        m_RightSideUIObj = transform.Find(("RightSide")).gameObject;
        m_RightItemObj = m_RightSideUIObj.transform.Find("TacticUI").gameObject;
        m_RightStrategyUIObj = m_RightSideUIObj.transform.Find("StrategyUI").gameObject;
        m_RightInfantryStrategyObj = m_RightStrategyUIObj.transform.Find("Infantry").gameObject;
        m_RightCavalryStrategyObj = m_RightStrategyUIObj.transform.Find("Cavalry").gameObject;

        // The strategy row panels sit under anchor objects, separate from the side panels. Each
        // holds a StrategyItem child used as the row template.
        m_LeftStrategyItemUIObj = transform.Find("Anchor_TL/LeftStrategy").gameObject;
        m_LeftStrategyItemSrcObj = m_LeftStrategyItemUIObj.transform.Find("StrategyItem").gameObject;
        m_RightStrategyItemUIObj = transform.Find("Anchor_TR/RightStrategy").gameObject;
        m_RightStrategyItemSrcObj = m_RightStrategyItemUIObj.transform.Find("StrategyItem").gameObject;

        // The templates are hidden so they never show on the board, and so every clone made from
        // them by Instantiate also starts inactive. That delays the Awake of any component added
        // to a clone until the clone is activated.
        m_LeftItemObj.SetActive(false);
        m_RightItemObj.SetActive(false);

        // All four tactic line objects start hidden; ShowTaticLine turns on only the ones a
        // strategy calls for.
        m_LeftInfantryStrategyObj.SetActive(false);
        m_LeftCavalryStrategyObj.SetActive(false);
        m_RightInfantryStrategyObj.SetActive(false);
        m_RightCavalryStrategyObj.SetActive(false);

        m_LeftStrategyItemSrcObj.SetActive(false);
        m_RightStrategyItemSrcObj.SetActive(false);
    }

    // 초기화 완료 콜백 함수
    void CompleteCallback()
    {
        // The null check lets the board be shown without any caller waiting on it.
        if (m_InitCompleteCallback != null)
            m_InitCompleteCallback();
    }

    // UI 데이터 비우기
    public void ClearUIData()
    {
        // 군단 정보 UI 날려주기
        foreach (List<BattleBoardTaticUI> subList in m_LeftItemDict.Values)
        {
            foreach (BattleBoardTaticUI subUI in subList)
            {
                // Destroy is deferred to the end of the frame, so the destroyed objects still
                // exist while these loops finish.
                UnityEngine.Object.Destroy(subUI.gameObject);
            }
        }

        foreach (List<BattleBoardTaticUI> subList in m_RightItemDict.Values)
        {
            foreach (BattleBoardTaticUI subUI in subList)
            {
                UnityEngine.Object.Destroy(subUI.gameObject);
            }
        }

        // The dictionaries are cleared only after enumeration ends, because removing entries
        // inside the foreach would throw InvalidOperationException.
        m_LeftItemDict.Clear();
        m_RightItemDict.Clear();

        // 전략정보 UI 날려주기
        ClearStrategyUIData();
    }

    // 마크 아이템 생성 (3.병종)
    public void CreateArmSectionItem(GLEnum.BattleAttackFlag attackFlag, GLEnum.ArmSectionType sectionType)
    {
        // Only Attacker maps to the left side; every other flag value, including Defence, builds
        // on the right.
        bool isLeft = (attackFlag == GLEnum.BattleAttackFlag.Attacker);
        GameObject uiPanelObj = isLeft ? m_LeftSideUIObj : m_RightSideUIObj;
        GameObject srcItemObj = isLeft ? m_LeftItemObj : m_RightItemObj;
        Dictionary<GLEnum.ArmSectionType, List<BattleBoardTaticUI>> itemDict = isLeft ? m_LeftItemDict : m_RightItemDict;

        // A section already present on this side, or None, is ignored, so repeated calls keep a
        // single set of marks.
        if (itemDict.ContainsKey(sectionType) || sectionType == GLEnum.ArmSectionType.None)
            return;

        GameObject newItemObj = null;

        // 군단 데이터 List에 담아두기 위한 임시 변수
        List<BattleBoardTaticUI> armSectionUIList = new List<BattleBoardTaticUI>();

        // The loop always runs at least once, and the switch ends it when cnt reaches the
        // section's count. The counts are Infantry 2, Cavalry 3, SiegeUnit 2, Wizardry 1, Archery
        // 3, and 1 for anything else.
        bool createWhile = true;
        int cnt = 0;
        while (createWhile)
        {
            // Each copy is a clone of the inactive template. Setting it inactive again keeps the
            // component added below from waking before its fields are filled in.
            newItemObj = UnityEngine.Object.Instantiate(srcItemObj) as GameObject;
            newItemObj.SetActive(false);

            Vector3 localPos = srcItemObj.transform.localPosition;
            // Only x comes from the section's column. y and z keep the template's values until
            // SetPosition moves the mark.
            localPos.x = GetXPosition(attackFlag, sectionType);

            // Assigning transform.parent keeps the world position, which is why the local position
            // is written only after reparenting.
            newItemObj.transform.parent = uiPanelObj.transform;
            newItemObj.transform.localPosition = localPos;

            // Because the clone is inactive, this component's Awake runs later, when
            // ShowBoardItemUI activates it. By then m_ArmSectionType and m_DepthLevel, set just
            // below, are ready for its setup to read.
            BattleBoardTaticUI newItemUI = newItemObj.AddComponent<BattleBoardTaticUI>();
            newItemUI.m_ArmSectionType = sectionType;
            // Depth levels run 0, -1, -2. With a base of 50 and a step of 5, the first, second and
            // third marks' sprites start at 50, 45 and 40, so later marks stack under earlier
            // ones.
            newItemUI.m_DepthLevel = -1 * cnt;

            armSectionUIList.Add(newItemUI);

            cnt++;
                
            switch (sectionType)
            {
                case GLEnum.ArmSectionType.Infantry:
                    if (cnt >= 2)
                        createWhile = false;
                    break;
                case GLEnum.ArmSectionType.Cavalry:
                    if (cnt >= 3)
                        createWhile = false;
                    break;
                case GLEnum.ArmSectionType.SiegeUnit:
                    if (cnt >= 2)
                        createWhile = false;
                    break;
                case GLEnum.ArmSectionType.Wizardry:
                    if (cnt >= 1)
                        createWhile = false;
                    break;
                case GLEnum.ArmSectionType.Archery:
                    if (cnt >= 3)
                        createWhile = false;
                    break;
                default:
                    createWhile = false;
                    break;
            }
        }

        // 군단 정보를 Dictionary UI Data에 추가
        itemDict.Add(sectionType, armSectionUIList);

        // Only infantry gets an initial formation here: with two marks, Normal places them at y =
        // +25 and -25 on their column. Other sections keep the template y until SetStrategyUIData
        // runs.
        if (sectionType == GLEnum.ArmSectionType.Infantry)
        {
            SetPosition(attackFlag, sectionType, GLEnum.BattleFormation.Normal);
        }
    }

    // 마크 아이템 날리지 (3병종)
    public void DestroyArmSectionItem(GLEnum.BattleAttackFlag attackFlag, GLEnum.ArmSectionType sectionType)
    {
        bool isLeft = (attackFlag == GLEnum.BattleAttackFlag.Attacker);
        Dictionary<GLEnum.ArmSectionType, List<BattleBoardTaticUI>> itemDict = isLeft ? m_LeftItemDict : m_RightItemDict;

        // Sections never created on this side, and None, are ignored.
        if (!itemDict.ContainsKey(sectionType) || sectionType == GLEnum.ArmSectionType.None)
            return;

        foreach (BattleBoardTaticUI subUI in itemDict[sectionType])
        {
            UnityEngine.Object.Destroy(subUI.gameObject);
        }

        // Removing the key lets a later CreateArmSectionItem build this section again.
        itemDict.Remove(sectionType);
    }

    // UI 데이어 세팅.
    public void SetStrategyUIData(BattleLogInfoData.BattleLogData logData)
    {
        // Rows from the previous log entry are removed first, so each call shows only the given
        // entry's strategies.
        ClearStrategyUIData();

        // -1 means no user holds the round-count strategy. Otherwise a DominationRound row is
        // added first, on the left when that user is the attacker and on the right when not.
        if (m_BattleLogInfoData.BattleRoundCountUserID != -1L)
        {
            string descString;
            // A positive BattleRoundCountPlus is formatted into the append-round message; zero or
            // less uses the no-append text instead.
            if (m_BattleLogInfoData.BattleRoundCountPlus > 0)
            {
                descString = string.Format(GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.BattleStrategyAppendRound), m_BattleLogInfoData.BattleRoundCountPlus);
            }
            else
            {
                descString = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.BattleStrategyNoAppendRound);
            }

            if(m_BattleLogInfoData.AttackUserID == m_BattleLogInfoData.BattleRoundCountUserID)
            {
                AddStrategyUIData(GLEnum.BattleAttackFlag.Attacker, GLEnum.BattleStrategyType.DominationRound,
                GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.BattleStrategyRound), descString);
            }
            else
            {
                AddStrategyUIData(GLEnum.BattleAttackFlag.Defence, GLEnum.BattleStrategyType.DominationRound,
                GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.BattleStrategyRound), descString);
            }
        }

        // Flags are collected per side from the log and handed to SetArmSectionStrategy. An entry
        // counts as left when its AttackFlag equals Attacker and as right for any other value.
        bool isLeftInfantry     = false;
        bool isLeftArchery      = false;
        bool isLeftArchery2     = false;
        bool isLeftCavalry      = false;
        bool isLeftSiege        = false;
        bool isRightInfantry    = false;
        bool isRightArchery     = false;
        bool isRightArchery2    = false;
        bool isRightCavalry     = false;
        bool isRightSiege       = false;

        foreach (BattleLogInfoData.TurnATKStrategyData taticData in logData.TurnATKStrategyDataList)
        {
            ArmSectionData armSectionData = DM.Inst.GetArmSectionData(taticData.ATKArmSection);
            // Only entries whose ATKCondition is 1 produce a row and a flag; all others are
            // skipped.
            if (taticData.ATKCondition == 1)
            {
                // Type 결정.
                GLEnum.MessageStringType msgType = GLEnum.MessageStringType.None;
                // The message type follows the section's first condition type. Sections other than
                // the four listed leave it as None.
                switch (armSectionData.ATKCondASectionType1)
                {
                    case GLEnum.ArmSectionType.Infantry:
                        msgType = GLEnum.MessageStringType.BattleStrategyInfantry;
                        break;
                    case GLEnum.ArmSectionType.Cavalry:
                        msgType = GLEnum.MessageStringType.BattleStrategyCavalry;
                        break;
                    case GLEnum.ArmSectionType.Archery:
                        msgType = GLEnum.MessageStringType.BattleStrategyArchery;
                        break;
                    case GLEnum.ArmSectionType.SiegeUnit:
                        msgType = GLEnum.MessageStringType.BattleStrategySiegeUnit;
                        break;
                }

                // UI 데이터 저장.
                AddStrategyUIData((GLEnum.BattleAttackFlag)taticData.AttackFlag, (GLEnum.BattleStrategyType)armSectionData.ATKCondASectionType1,
                    GL.Inst.LocalStringMgr.GetMessageString(msgType), armSectionData.GetATKStrategyEffectName());

                // 전략 적용
                switch (armSectionData.ATKCondASectionType1)
                {
                    case GLEnum.ArmSectionType.Infantry:
                        if (taticData.AttackFlag == (int)GLEnum.BattleAttackFlag.Attacker)
                            isLeftInfantry = true;
                        else
                            isRightInfantry = true;
                        break;
                    case GLEnum.ArmSectionType.Archery:
                        // Archery conditions are split by the attacking section: from SiegeUnit
                        // they set the first archery flag, from any other section the second.
                        // SetArmSectionStrategy treats each flag alone, and the pair together,
                        // differently.
                        if (taticData.ATKArmSection == GLEnum.ArmSectionType.SiegeUnit)
                        {
                            if (taticData.AttackFlag == (int)GLEnum.BattleAttackFlag.Attacker)
                                isLeftArchery = true;
                            else
                                isRightArchery = true;
                        }
                        else
                        {
                            if (taticData.AttackFlag == (int)GLEnum.BattleAttackFlag.Attacker)
                                isLeftArchery2 = true;
                            else
                                isRightArchery2 = true;
                        }
                        break;
                    case GLEnum.ArmSectionType.Cavalry:
                        if (taticData.AttackFlag == (int)GLEnum.BattleAttackFlag.Attacker)
                            isLeftCavalry = true;
                        else
                            isRightCavalry = true;
                        break;
                    case GLEnum.ArmSectionType.SiegeUnit:
                        if (taticData.AttackFlag == (int)GLEnum.BattleAttackFlag.Attacker)
                            isLeftSiege = true;
                        else
                            isRightSiege = true;
                        break;
                }
            }
        }

        // 지휘관 데이터 저장
        foreach (BattleLogInfoData.TurnCommanderSkillData commanderData in logData.TurnCommanderSkillDataList)
        {
            HeroSkillData heroSkillData = DM.Inst.GetHeroSkillData(commanderData.SkillID);
            // Only skills whose Probability is at least 1.0 are listed as commander rows; lower
            // values add nothing.
            if (heroSkillData.Probability >= 1.0f)
            {
                AddStrategyUIData((GLEnum.BattleAttackFlag)commanderData.AttackFlag, GLEnum.BattleStrategyType.Commander,
                    GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.BattleStrategyCommander), heroSkillData.Name);
            }
        }

        // 병종 전략 실행
        CleartPowerupArm();
        // Highlights and tactic lines are reset before the new flags are applied, so line objects
        // from the previous entry do not stay visible.
        ClearTaticLine();

        SetArmSectionStrategy(isLeftInfantry, isLeftArchery, isLeftArchery2, isLeftCavalry, isLeftSiege, 
            isRightInfantry, isRightArchery, isRightArchery2, isRightCavalry, isRightSiege);
    }

    /// <summary>
    /// Applies the flags in a fixed order: archery, cavalry, siege, then infantry, with each block
    /// choosing a formation and highlight per side. The infantry block runs last because its
    /// BackAmbush moves the last cavalry mark. Running it before the cavalry block would let that
    /// block's layout overwrite the move.
    /// </summary>
    void SetArmSectionStrategy(bool isLeftInfantry, bool isLeftArchery, bool isLeftArchery2, bool isLeftCavalry, bool isLeftSiege,
            bool isRightInfantry, bool isRightArchery, bool isRightArchery2, bool isRightCavalry, bool isRightSiege)
    {
        // 왼쪽이 궁 > 공성, 궁 or 궁 > 궁 이면 SURROUND 진형되고 뒤에 1명 + 공성 3명
        if (isLeftArchery && isLeftArchery2)
        {
            // With both archery flags, the archery marks take Surround and both siege and archery
            // marks are highlighted. The single-flag branches below highlight only one of the two.
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Archery, GLEnum.BattleFormation.Surround);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.SiegeUnit, true);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Archery, true);
        }
        // 왼쪽이 궁 > 공성 or 궁이면 WIDE_NOMAL 진형되고 앞에 2명 + 공성 4명
        else if (isLeftArchery)
        {
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Archery, GLEnum.BattleFormation.WideNormal);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.SiegeUnit, true);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Archery, false);
        }
        // 왼쪽이 공성 or 궁 이면 SURROUND 진형되고 뒤에 2명 체력 증가
        else if (isLeftArchery2)
        {
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Archery, GLEnum.BattleFormation.Surround);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.SiegeUnit, false);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Archery, true);
        }
        // 기본 진영
        else
        {
            // With neither flag, the archery marks return to None, a flat column at y = 0, and
            // both highlights are turned off.
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Archery, GLEnum.BattleFormation.None);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.SiegeUnit, false);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Archery, false);
        }

        // 오른쪽이 궁 > 공성, 궁 or 궁 > 궁 이면 SURROUND 진형되고 뒤에 1명 + 공성 3명
        if (isRightArchery && isRightArchery2)
        {
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Archery, GLEnum.BattleFormation.Surround);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.SiegeUnit, true);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Archery, true);
        }
        // 오른쪽이 궁 > 공성 or 궁이면 WIDE_NOMAL 진형되고 앞에 2명 + 공성 4명
        else if (isRightArchery)
        {
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Archery, GLEnum.BattleFormation.WideNormal);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.SiegeUnit, true);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Archery, false);
        }
        // 오른쪽이 공성 or 궁 이면 SURROUND 진형되고 뒤에 2명 체력 증가
        else if (isRightArchery2)
        {
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Archery, GLEnum.BattleFormation.Surround);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.SiegeUnit, false);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Archery, true);
        }
        // 기본 진영
        else
        {
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Archery, GLEnum.BattleFormation.None);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.SiegeUnit, false);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Archery, false);
        }

        // 왼쪽이 기 or 공 이면 DOUBLE_ARROW 진형되고 기 강화 + 공 라인
        if (isLeftCavalry)      // 처리 추가
        {
            // The cavalry flag gives DoubleArrow, with cavalry marks at y = +35 and -35 tilted 10
            // degrees. It also highlights the wizardry marks and shows the line object that
            // ShowTaticLine maps to Wizardry.
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Cavalry, GLEnum.BattleFormation.DoubleArrow);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Wizardry, true);
            ShowTaticLine(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Wizardry);
        }
        // 기본 진영
        else
        {
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Cavalry, GLEnum.BattleFormation.None);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Wizardry, false);
        }

        // 오른쪽이 기 or 공 이면 DOUBLE_ARROW 진형되고 기 강화
        if (isRightCavalry)      // 처리 추가
        {
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Cavalry, GLEnum.BattleFormation.DoubleArrow);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Wizardry, true);
            ShowTaticLine(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Wizardry);
        }
        // 기본 진영
        else
        {
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Cavalry, GLEnum.BattleFormation.None);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Wizardry, false);
        }

        // 왼쪽이 공 이면 WIDE_NOMAL 진형 + 보 체력 증가
        if (isLeftSiege)      // 처리 추가
        {
            // The siege flag spreads the siege marks to y = +35 and -35 with WideNormal and
            // highlights the infantry marks; the infantry formation itself is set in the last
            // block.
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.SiegeUnit, GLEnum.BattleFormation.WideNormal);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Infantry, true);
        }
        // 기본 진영
        else
        {
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.SiegeUnit, GLEnum.BattleFormation.None);
            SetPowerupArm(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Infantry, false);
        }
        // 오른쪽이 공 이면 WIDE_NOMAL 진형 + 보 체력 증가
        if (isRightSiege)      // 처리 추가
        {
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.SiegeUnit, GLEnum.BattleFormation.WideNormal);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Infantry, true);
        }
        // 기본 진영
        else
        {
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.SiegeUnit, GLEnum.BattleFormation.None);
            SetPowerupArm(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Infantry, false);
        }

        // 왼쪽이 보병이면 SURROUND 진형되고 보병 1명 + 궁사 5명 퇴각
        if (isLeftInfantry)
        {
            // A left infantry flag wins even when the right one is also set. The right infantry
            // drops to a flat column, and only the left side gets Surround, the cavalry ambush and
            // the line.
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Infantry, GLEnum.BattleFormation.Surround);
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Infantry, GLEnum.BattleFormation.None);
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Cavalry, GLEnum.BattleFormation.BackAmbush);
            ShowTaticLine(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Cavalry);
        }
        // 둘 다 보병이 아니면
        else if (!isLeftInfantry && !isRightInfantry)
        {
            // With no infantry flag on either side, both sides go back to the Normal spread that
            // CreateArmSectionItem gives infantry.
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Infantry, GLEnum.BattleFormation.Normal);
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Infantry, GLEnum.BattleFormation.Normal);
        }
        else
        {
            // Reached only when the right side alone has the infantry flag; this branch mirrors
            // the left one.
            SetPosition(GLEnum.BattleAttackFlag.Attacker, GLEnum.ArmSectionType.Infantry, GLEnum.BattleFormation.None);
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Infantry, GLEnum.BattleFormation.Surround);
            SetPosition(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Cavalry, GLEnum.BattleFormation.BackAmbush);
            ShowTaticLine(GLEnum.BattleAttackFlag.Defence, GLEnum.ArmSectionType.Cavalry);
        }
    }

    // Strategy Item UI 비우기
    void ClearStrategyUIData()
    {
        // Hands the panel children to GL.Inst.DestroyChildren and empties the lists, so the next
        // row from AddStrategyUIData starts again at the template's y.
        GL.Inst.DestroyChildren(m_LeftStrategyItemUIObj.transform);
        GL.Inst.DestroyChildren(m_RightStrategyItemUIObj.transform);
        m_LeftStrategyItemUIList.Clear();
        m_RightStrategyItemUIList.Clear();
    }

    // UI 전략 정보 저장
    void AddStrategyUIData(GLEnum.BattleAttackFlag attackFlag, GLEnum.BattleStrategyType strategyType, string infoString, string subInfoString)
    {
        // Uses the left panel, list and template for Attacker, and the right ones for every other
        // flag.
        List<BattleBoardStrategyItemUI> itemUIList = (attackFlag == GLEnum.BattleAttackFlag.Attacker) ? m_LeftStrategyItemUIList : m_RightStrategyItemUIList;
        GameObject itemUIPanelObj = (attackFlag == GLEnum.BattleAttackFlag.Attacker) ? m_LeftStrategyItemUIObj : m_RightStrategyItemUIObj;
        GameObject strategyItemSrcObj = (attackFlag == GLEnum.BattleAttackFlag.Attacker) ? m_LeftStrategyItemSrcObj : m_RightStrategyItemSrcObj;

        GameObject newObj = UnityEngine.Object.Instantiate(strategyItemSrcObj) as GameObject;
        // Kept inactive while it is parented and filled in. The component's Awake reads
        // m_DescString and m_BattleStrategyType, so it must wait for the SetActive(true) below.
        newObj.SetActive(false);
        
        newObj.transform.parent = itemUIPanelObj.transform;
        Vector3 localPos = strategyItemSrcObj.transform.localPosition;
        // Rows stack downward 22 units apart: with two rows already listed, the new one sits at
        // the template y minus 44.
        localPos.y -= (22 * itemUIList.Count);
        newObj.transform.localPosition = localPos;

        string str;

        // The sub text in its color tag follows the info on the left panel and precedes it on the
        // right, mirroring the two panels.
        if (attackFlag == GLEnum.BattleAttackFlag.Attacker)
            str = "{0} [dd9c00]({1})[-]";
        else
            str = "[dd9c00]({1})[-] {0}";

        string attackString = string.Format(str, infoString, subInfoString);
        BattleBoardStrategyItemUI itemUI = newObj.AddComponent<BattleBoardStrategyItemUI>();
        itemUI.m_BattleStrategyType = strategyType;
        itemUI.m_DescString = attackString;

        // Activation runs the component's Awake, which copies the prepared text and icon name into
        // its label and sprite.
        newObj.SetActive(true);

        // Added after activation; the list's Count is what positions the next row.
        itemUIList.Add(itemUI);
    }

    // Item UI 보여주기
    public void ShowBatchedItemUI()
    {
        // ShowBoardItemUI never yields a wait, so all marks are activated and the callback fires
        // before StartCoroutine returns.
        StartCoroutine(ShowBoardItemUI());
    }

    // X 포지션 받기
    float GetXPosition(GLEnum.BattleAttackFlag attackFlag, GLEnum.ArmSectionType sectionType)
    {
        // Returns a mark column's x: the template's x moved 45 units per column step, leftward on
        // the left side and rightward on the right. The steps are Infantry 0, Archery 1, Wizardry
        // 2, Cavalry 3 and SiegeUnit 4, so a left Cavalry column sits at template x - 135. Any
        // other section stays at the template x.
        bool isLeft = (attackFlag == GLEnum.BattleAttackFlag.Attacker);
        int wieght = (isLeft) ? -1 : 1;
        GameObject src = isLeft ? m_LeftItemObj : m_RightItemObj;

        Vector3 localPos = src.transform.localPosition;
        float temp = 45f;

        switch (sectionType)
        {
            case GLEnum.ArmSectionType.Infantry:
                break;
            case GLEnum.ArmSectionType.Archery:
                localPos.x += (wieght) * temp;
                break;
            case GLEnum.ArmSectionType.Wizardry:
                localPos.x += (wieght) * temp * 2;
                break;
            case GLEnum.ArmSectionType.Cavalry:
                localPos.x += (wieght) * temp * 3;
                break;
            case GLEnum.ArmSectionType.SiegeUnit:
                localPos.x += (wieght) * temp * 4;
                break;
        }

        return localPos.x;
    }

    // 진형 위치 셋팅
    void SetPosition(GLEnum.BattleAttackFlag attackFlag, GLEnum.ArmSectionType sectionType, GLEnum.BattleFormation formation)
    {
        // Lays out one side's marks for a section in the given formation. A missing key, a null
        // list or fewer than two marks leaves them untouched, so a single Wizardry mark is never
        // moved here. Every case except BackAmbush first resets x to the section column.
        bool isLeft = (attackFlag == GLEnum.BattleAttackFlag.Attacker);
        Dictionary<GLEnum.ArmSectionType, List<BattleBoardTaticUI>> itemDict = isLeft ? m_LeftItemDict : m_RightItemDict;
        
        // Layout constants in local units and degrees: 50 between marks, a 10-degree tilt, a
        // 5-unit x step for Surround and Arrow, and 10 extra units of spread for WideNormal, Arrow
        // and DoubleArrow.
        float normalGap = 50f;
        float surroundRateGap = 10f;
        float sirroundGap = 5f;
        float smallGap = 0f;
        float arrowGap = 10f;

        // Key가 없으면 return;
        if (!itemDict.ContainsKey(sectionType))
            return;

        List<BattleBoardTaticUI> subItemList = itemDict[sectionType];

        if (subItemList != null)
        {
            int amount = subItemList.Count;

            // 인원이 2명 미만이면 pass
            if (amount < 2)
                return;
            
            // 진형 시키기
            switch (formation)
            {
                // None puts every mark at y = 0 on its column, unrotated, so the marks overlap.
                case GLEnum.BattleFormation.None:
                    for (int i = 0; i < amount; i++)
                    {
                        BattleBoardTaticUI subUI = subItemList[i];

                        GameObject subObj = subUI.gameObject;

                        subObj.transform.localEulerAngles = Vector3.zero;
                        subUI.SetIconRotation(Vector3.zero);

                        Vector3 localPos = subObj.transform.localPosition;

                        localPos.y = 0;
                        localPos.x = GetXPosition(attackFlag, sectionType);

                        subObj.transform.localPosition = localPos;
                    }
                    break;
                case GLEnum.BattleFormation.Normal:
                    // Odd counts center the first mark and alternate outward: for three marks, y =
                    // 0, -50, +50. Even counts alternate y = +25 and -25 by index parity.
                    bool isOdd = ((amount % 2) == 1);

                    if (isOdd)
                    {
                        for (int i = 0; i < amount; i++)
                        {
                            BattleBoardTaticUI subUI = subItemList[i];

                            GameObject subObj = subUI.gameObject;

                            subObj.transform.localEulerAngles = Vector3.zero;
                            subUI.SetIconRotation(Vector3.zero);

                            Vector3 localPos = subObj.transform.localPosition;
                            int calc = (i % 2 == 0) ? (1) : (-1);
                            localPos.y = ((normalGap * calc) * ((i / 2) + (i % 2)));

                            localPos.x = GetXPosition(attackFlag, sectionType);

                            subObj.transform.localPosition = localPos;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < amount; i++)
                        {
                            BattleBoardTaticUI subUI = subItemList[i];

                            GameObject subObj = subUI.gameObject;

                            subObj.transform.localEulerAngles = Vector3.zero;
                            subUI.SetIconRotation(Vector3.zero);

                            Vector3 localPos = subObj.transform.localPosition;
                            int calc = (i % 2 == 0) ? (1) : (-1);
                            localPos.y = ((normalGap * calc) / 2) + (smallGap * calc);

                            localPos.x = GetXPosition(attackFlag, sectionType);

                            subObj.transform.localPosition = localPos;
                        }
                    }
                    break;
                case GLEnum.BattleFormation.WideNormal:
                    // Indexes alternate between y = +35 (25 plus arrowGap) and -35, and all marks
                    // stay unrotated.
                    for (int i = 0; i < amount; i++)
                    {
                        BattleBoardTaticUI subUI = subItemList[i];

                        GameObject subObj = subUI.gameObject;

                        subObj.transform.localEulerAngles = Vector3.zero;
                        subUI.SetIconRotation(Vector3.zero);

                        Vector3 localPos = subObj.transform.localPosition;
                        int calc = (i % 2 == 0) ? (1) : (-1);
                        localPos.y = ((normalGap * calc) / 2) + (arrowGap * calc);

                        localPos.x = GetXPosition(attackFlag, sectionType);

                        subObj.transform.localPosition = localPos;
                    }
                    break;
                case GLEnum.BattleFormation.Surround:
                    isOdd = ((amount % 2) == 1);
                    // On the left, posFactor is -1. With three marks, i = 1 lands at y = -50, x +
                    // 5, tilted +10 degrees, and i = 2 at y = +50, x + 5, tilted -10; i = 0 stays
                    // at y = 0, untilted.
                    int posFactor = (isLeft) ? (-1) : (1);

                    if (isOdd)
                    {
                        for (int i = 0; i < amount; i++)
                        {
                            BattleBoardTaticUI subUI = subItemList[i];

                            GameObject subObj = subUI.gameObject;

                            Vector3 localPos = subObj.transform.localPosition;
                            int calc = (i % 2 == 0) ? (1) : (-1);
                            localPos.y = ((normalGap * calc) * ((i / 2) + (i % 2)));
                            localPos.x = GetXPosition(attackFlag, sectionType);
                            localPos.x -= (sirroundGap * posFactor * ((i / 2) + (i % 2)));

                            subObj.transform.localEulerAngles = new Vector3(0, 0, ((i == 0) ? (0) : (surroundRateGap * calc * posFactor)));
                            // The icon child turns by the opposite angle, so the icon stays level
                            // while its frame tilts.
                            subUI.SetIconRotation(new Vector3(0, 0, ((i == 0) ? (0) : (-1 * surroundRateGap * calc * posFactor))));
                            
                            subObj.transform.localPosition = localPos;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < amount; i++)
                        {
                            BattleBoardTaticUI subUI = subItemList[i];

                            GameObject subObj = subUI.gameObject;

                            Vector3 localPos = subObj.transform.localPosition;
                            int calc = (i % 2 == 0) ? (1) : (-1);
                            // Even counts place pairs at y = ±25, then ±75 for the next pair, each
                            // tilted 10 degrees with the sign set by parity and side, and with no
                            // x step.
                            localPos.y = ((normalGap * calc) / 2) + ((i / 2) * normalGap * calc) + (smallGap * calc);
                            localPos.x = GetXPosition(attackFlag, sectionType);

                            subObj.transform.localEulerAngles = new Vector3(0, 0, (surroundRateGap * calc * posFactor));
                            subUI.SetIconRotation(new Vector3(0, 0, -1 * surroundRateGap * calc * posFactor));
                            subObj.transform.localPosition = localPos;
                        }
                    }
                    break;
                // Arrow mirrors Surround: the x step goes the other way and the tilt signs are
                // flipped.
                case GLEnum.BattleFormation.Arrow:
                    isOdd = ((amount % 2) == 1);
                    posFactor = (isLeft) ? (-1) : (1);

                    if (isOdd)
                    {
                        for (int i = 0; i < amount; i++)
                        {
                            BattleBoardTaticUI subUI = subItemList[i];

                            GameObject subObj = subUI.gameObject;

                            Vector3 localPos = subObj.transform.localPosition;
                            int calc = (i % 2 == 0) ? (1) : (-1);
                            localPos.y = ((normalGap * calc) * ((i / 2) + (i % 2)));
                            localPos.x = GetXPosition(attackFlag, sectionType);
                            localPos.x += (sirroundGap * posFactor * ((i / 2) + (i % 2)));

                            subObj.transform.localEulerAngles = new Vector3(0, 0, (i == 0) ? (0) : (-1 * surroundRateGap * calc * posFactor));
                            subUI.SetIconRotation(new Vector3(0, 0, (i == 0) ? (0) : (surroundRateGap * calc * posFactor)));
                            
                            subObj.transform.localPosition = localPos;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < amount; i++)
                        {
                            BattleBoardTaticUI subUI = subItemList[i];

                            GameObject subObj = subUI.gameObject;

                            Vector3 localPos = subObj.transform.localPosition;
                            int calc = (i % 2 == 0) ? (1) : (-1);
                            localPos.y = ((normalGap * calc) / 2) + ((i / 2) * normalGap * calc) + (arrowGap * calc);
                            localPos.x = GetXPosition(attackFlag, sectionType);

                            subObj.transform.localEulerAngles = new Vector3(0, 0, (-1 * surroundRateGap * calc * posFactor));
                            subUI.SetIconRotation(new Vector3(0, 0, surroundRateGap * calc * posFactor));
                            subObj.transform.localPosition = localPos;
                        }
                    }
                    break;
                case GLEnum.BattleFormation.DoubleArrow:
                    // Uses the same ±35 y spread as WideNormal, plus a 10-degree tilt whose sign
                    // depends on side and parity.
                    posFactor = (isLeft) ? (-1) : (1);

                    for (int i = 0; i < amount; i++)
                    {
                        BattleBoardTaticUI subUI = subItemList[i];

                        GameObject subObj = subUI.gameObject;

                        Vector3 localPos = subObj.transform.localPosition;
                        int calc = (i % 2 == 0) ? (1) : (-1);
                        localPos.y = ((normalGap * calc) / 2) + (arrowGap * calc);
                        localPos.x = GetXPosition(attackFlag, sectionType);

                        subObj.transform.localEulerAngles = new Vector3(0, 0, (-1 * surroundRateGap * calc * posFactor));
                        subUI.SetIconRotation(new Vector3(0, 0, surroundRateGap * calc * posFactor));
                        subObj.transform.localPosition = localPos;
                    }
                    break;
                case GLEnum.BattleFormation.BackAmbush:
                    // Moves only the section's last mark to a fixed spot: x = 285 on the left side
                    // (posFactor 1) or -285 on the right, and y = 18. It is rotated -160 or +160
                    // degrees with the icon counter-rotated, while the other marks keep their
                    // current formation.
                    posFactor = (isLeft) ? (1) : (-1);

                    if (subItemList.Count > 0)
                    {
                        BattleBoardTaticUI subUI = subItemList[subItemList.Count - 1];

                        GameObject subObj = subUI.gameObject;

                        Vector3 localPos = subObj.transform.localPosition;
                        localPos.y = 18;
                        localPos.x = posFactor * 285;

                        subObj.transform.localEulerAngles = new Vector3(0, 0, -160 * posFactor);
                        subUI.SetIconRotation(new Vector3(0, 0, 160 * posFactor));

                        subObj.transform.localPosition = localPos;
                    }
                    break;
            }
        }
    }

    // 병종 강화 해제하기
    void CleartPowerupArm()
    {
        // Turns off the highlight sprite of each mark in the left dictionary.
        foreach (List<BattleBoardTaticUI> subList in m_LeftItemDict.Values)
        {
            foreach (BattleBoardTaticUI subUI in subList)
            {
                subUI.SetStrategyActive(false);
            }
        }
    }

    // 병종 강화시키기
    void SetPowerupArm(GLEnum.BattleAttackFlag attackFlag, GLEnum.ArmSectionType sectionType, bool isPowerup)
    {
        // Shows or hides the highlight background of each mark in one side's section; absent
        // sections are ignored.
        bool isLeft = (attackFlag == GLEnum.BattleAttackFlag.Attacker);
        Dictionary<GLEnum.ArmSectionType, List<BattleBoardTaticUI>> itemDict = isLeft ? m_LeftItemDict : m_RightItemDict;

        // Key가 없으면 return;
        if (!itemDict.ContainsKey(sectionType))
            return;

        List<BattleBoardTaticUI> subItemList = itemDict[sectionType];

        if (subItemList != null)
        {
            foreach (BattleBoardTaticUI subUI in subItemList)
            {
                subUI.SetStrategyActive(isPowerup);
            }
        }
    }

    // 진영 라인 모두 가리기
    void ClearTaticLine()
    {
        m_LeftInfantryStrategyObj.SetActive(false);
        m_RightInfantryStrategyObj.SetActive(false);
        m_LeftCavalryStrategyObj.SetActive(false);
        m_RightCavalryStrategyObj.SetActive(false);
    }

    // 진영 라인 보여주기
    void ShowTaticLine(GLEnum.BattleAttackFlag attackFlag, GLEnum.ArmSectionType sectionType)
    {
        // A Cavalry request shows the side's Infantry line object, and a Wizardry request shows
        // its Cavalry line object; other sections show nothing. Lines stay on until ClearTaticLine
        // hides them.
        bool isLeft = (attackFlag == GLEnum.BattleAttackFlag.Attacker);
        GameObject showLineObj = null;

        switch (sectionType)
        {
            case GLEnum.ArmSectionType.Cavalry:
                showLineObj = isLeft ? m_LeftInfantryStrategyObj : m_RightInfantryStrategyObj;
                showLineObj.SetActive(true);
                break;
            case GLEnum.ArmSectionType.Wizardry:
                showLineObj = isLeft ? m_LeftCavalryStrategyObj : m_RightCavalryStrategyObj;
                showLineObj.SetActive(true);
                break;
        }
    }

    IEnumerator ShowBoardItemUI()
    {
        // Activation follows this list's order, left before right within each section; sections
        // missing from a side are skipped.
        List<GLEnum.ArmSectionType> sectionTypeList = new List<GLEnum.ArmSectionType>()
        {
            GLEnum.ArmSectionType.Infantry,
            GLEnum.ArmSectionType.Archery,
            GLEnum.ArmSectionType.Wizardry,
            GLEnum.ArmSectionType.Cavalry,
            GLEnum.ArmSectionType.SiegeUnit,
        };

        foreach (GLEnum.ArmSectionType sectionType in sectionTypeList)
        {
            if (m_LeftItemDict.ContainsKey(sectionType))
            {
                List<BattleBoardTaticUI> subList = m_LeftItemDict[sectionType];
                foreach (BattleBoardTaticUI subUI in subList)
                {
                    // Activating a mark runs its deferred Awake, which sets its sprite depths and
                    // arm icon from the fields assigned at creation.
                    subUI.gameObject.SetActive(true);
                }
            }
            if (m_RightItemDict.ContainsKey(sectionType))
            {
                List<BattleBoardTaticUI> subList = m_RightItemDict[sectionType];
                foreach (BattleBoardTaticUI subUI in subList)
                {
                    subUI.gameObject.SetActive(true);
                }
            }
        }

        // Runs after every mark is active, within the same frame as the StartCoroutine call.
        CompleteCallback();

        yield break;
    }
    #region Child Class

    /// <summary>
    /// Component added to each cloned mark. It reads the mark's sprites from the child objects
    /// IconSprite, IconBGSprite and BGSprite.
    /// </summary>
    class BattleBoardTaticUI : MonoBehaviour
    {
        // 기본 뎁스
        const int DEFAULT_DEPTH = 50;
        // 레벨 1당 뎁스 간격
        const int LEVEL_DEPTH_TERM = 5;

        // 데이터
        public GLEnum.ArmSectionType m_ArmSectionType;
        /// <summary>
        /// Set by CreateArmSectionItem to 0 or a negative value before Awake. Changing it
        /// afterwards has no effect, because the depth is computed only once.
        /// </summary>
        public int m_DepthLevel = 0;

        // 필요 변수들
        GameObject m_IconSpriteObj;
        GameObject m_IconBGSpriteObj;
        GameObject m_BGSpriteObj;
        UISprite m_IconSprite;
        UISprite m_IconBGSprite;
        UISprite m_BGSprite;

        /// <summary>
        /// The order matters: FindGameObject fills the sprite references that InitScripts uses.
        /// </summary>
        void Awake()
        {
            FindGameObject();
            InitScripts();
            SetUIData();
        }

        // 스프라이트 액티브 관리
        public void SetStrategyActive(bool isActive)
        {
            // Turns the icon background on or off; FindGameObject starts it off.
            m_IconBGSpriteObj.SetActive(isActive);
        }

        // 각 스프라이트 로테이션 관리
        public void SetIconRotation(Vector3 rotationVector)
        {
            // Does nothing until Awake has found the child objects.
            if (m_IconBGSpriteObj == null)
                return;

            m_IconSpriteObj.transform.localEulerAngles = rotationVector;
        }

        // GameObject 찾기
        void FindGameObject()
        {
            m_IconSpriteObj = transform.Find("IconSprite").gameObject;
            m_IconBGSpriteObj = transform.Find("IconBGSprite").gameObject;
            m_BGSpriteObj = transform.Find("BGSprite").gameObject;
            m_IconSprite = m_IconSpriteObj.GetComponent<UISprite>();
            m_IconBGSprite = m_IconBGSpriteObj.GetComponent<UISprite>();
            m_BGSprite = m_BGSpriteObj.GetComponent<UISprite>();

            // > Set Default
            m_IconBGSpriteObj.SetActive(false);

            // Worked example: level -2 gives 50 + 5 × -2 = 40, so the background is 40, the icon
            // background 41 and the icon 42. The step of 5 keeps each mark's three sprites clear
            // of the next mark's.
            int currentDepth = DEFAULT_DEPTH + LEVEL_DEPTH_TERM * m_DepthLevel;

            m_BGSprite.depth = currentDepth;
            m_IconBGSprite.depth = currentDepth + 1;
            m_IconSprite.depth = currentDepth + 2;
        }

        // 스크립트들 초기화
        void InitScripts()
        {
            // Picks the icon for the section type that was set before activation.
            m_IconSprite.spriteName = SNConst.GetArmMarkSpriteName(m_ArmSectionType);
        }

        // UI 데이터 연결
        void SetUIData()
        {

        }
    }

    /// <summary>
    /// Component for one strategy row. Both public fields must be set before its object is
    /// activated, because Awake copies them into the label and icon only once.
    /// </summary>
    class BattleBoardStrategyItemUI : MonoBehaviour
    {
        public GLEnum.BattleStrategyType m_BattleStrategyType;
        public string m_DescString;

        GameObject m_IconSpriteObj;
        GameObject m_DescLabelObj;
        UISprite m_IconSprite;
        UILabel m_DescLabel;

        void Awake()
        {
            FindGameObjects();
            SetUIData();
        }

        // GameObject 찾기
        void FindGameObjects()
        {
            m_IconSpriteObj = transform.Find("IconSprite").gameObject;
            // The label sits under a LabelOffset child, and a missing path throws here.
            m_DescLabelObj = transform.Find("LabelOffset/DescLabel").gameObject;
            m_IconSprite = m_IconSpriteObj.GetComponent<UISprite>();
            m_DescLabel = m_DescLabelObj.GetComponent<UILabel>();
        }

        // UI 데이터 연결
        void SetUIData()
        {
            // The text may include the NGUI color tag added by AddStrategyUIData.
            m_DescLabel.text = m_DescString;
            m_IconSprite.spriteName = SNConst.GetBattleStrategyIconSpriteName(m_BattleStrategyType);
        }
    }

    #endregion
}
