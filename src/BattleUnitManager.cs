using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 유닛 배치 및 컨트롤 스크립트
/// </summary>
public class BattleUnitManager : MonoBehaviour
{
    #region 상수
    private const float SHOW_STRATEGY_RATE = 0.20f;     // 전략 보여질 확률 20%
    private const float ATTACK_UNIT_TERM = 0.5f;        // 유닛 동선 이동시간
    private const long MAX_COUNT = 9999999L;            // 받아들일 수 있는 최대값
    private const int UNIT_PER_LINE = 5;                // 라인당 유닛객체 수
    private const float UNIT_GAP_X = 30.0f;             // 라인별 x거리
    private const float UNIT_GAP_W = 0.15f;             // 유닛간 w거리
    private const float UNIT_GAP_H = 1.04f;             // 유닛간 h거리(원근값)
    private const float UNIT_GAP_LAST_W = 0.85f;        // 마지막 유닛간 w거리
    #endregion

    #region 변수
    #region 공개할 변수
    // 좌측 병종 정보 리스트
    [NonSerialized]
    public List<BattleUnitData> m_LeftSideList;
    // 우측 병종 정보 리스트
    [NonSerialized]
    public List<BattleUnitData> m_RightSideList;

    // 유닛 프로필 기본 객체
    public GameObject m_UnitProfileBaseObj;
    // 병력 정보 관리
    public BattleUserInfoManager m_BattleUserInfoMng;
    // 전장 전술 창
    public BattleBoardUI m_BattleBoardUI;
    // 유닛 컨트롤 객체가 보여지는 UI객체
    public GameObject m_GarbageUIObj;
    // 전황 보여줄 라벨
    public UILabel m_RoundLabel;
    // 자신
    public GameObject m_LeftUserObj;
    // 적
    public GameObject m_RightUserObj;
    #endregion

    #region 숨길 변수
    // 전투 준비 완료 콜백
    private System.Action m_BattleInitCompleteCallback;
    // 전투 순서 전환 시작 콜백
    private System.Action m_BattleTurnStartCallback;
    // 전투 순서 전환 콜백
    private System.Action m_BattleTurnChangedCallback;
    // 전투 종료 콜백
    private System.Action m_BattleFinishCallback;

    // 좌측 부모 객체
    private GameObject m_LeftSideObj;
    // 좌측 지형 객체
    private GameObject m_LeftLandProfileObj;
    // 좌측 시야각 중심 객체
    private GameObject m_LeftMainPointObj;
    // 좌측 유닛 시작점 객체
    private GameObject m_LeftStartPointObj;
    // 좌측 유닛 종료점 객체
    private GameObject m_LeftLastPointObj;
    // 좌즉 유닛 중앙 말뚝 객체
    private GameObject m_LeftCenterPointObj;
    // 우측 부모 객체
    private GameObject m_RightSideObj;
    // 우측 지형 객체
    private GameObject m_RightLandProfileObj;
    // 우측 시야각 중심 객체
    private GameObject m_RightMainPointObj;
    // 우측 유닛 시작점 객체
    private GameObject m_RightStartPointObj;
    // 우측 유닛 마지막 위치 객체
    private GameObject m_RightLastPointObj;
    // 우측 유닛 중앙 말뚝 객체
    private GameObject m_RightCenterPointObj;

    // 좌측 지형 UI스프라이트
    private UISprite m_LeftLandProfile;
    // 우측 지형 UI스프라이트
    private UISprite m_RightLandProfile;

    // 전투 유닛 리스트
    private BattleLogInfoData m_BattleLogInfoData;
    // 좌측 유닛 UI객체리스트
    private List<BattleUnitProfileUI> m_LeftUnitUIList;
    // 우측 유닛 UI객체리스트
    private List<BattleUnitProfileUI> m_RightUnitUIList;
    // 삭제될 좌측 유닛 UI객체리스트
    private List<BattleUnitProfileUI> m_DestroyLeftUnitUIList;
    // 삭제될 우측 유닛 UI객체리스트
    private List<BattleUnitProfileUI> m_DestroyRightUnitUIList;
    // 좌측 유닛 UI리스트 백업
    private List<BattleUnitProfileUI> m_LeftUnitUIBackupList;
    // 우측 유닛 UI리스트 백업
    private List<BattleUnitProfileUI> m_RightUnitUIBackupList;

    // 현재 진행중인 턴 인덱스
    private int m_CurTurnIndex;
    // 현재 진행중인 턴 아이디
    private int m_CurTurnID;
    // 마지막 턴 인덱스
    private int m_LastTurnIndex;
    // 마지막 턴 아이디
    private int m_LastTurnID;
    // 최초 로드 여부
    private bool m_IsLoadTurnIndex;
    // 초기화 했는지 여부
    private bool m_InitComplete;
    #endregion
    #endregion

    #region 일반함수
    #region 유니티 이벤트 함수
    // Use this for initialization
    void Start()
    {
        // FindGameObjects must run before SetUIData, because SetUIData uses the land sprites and
        // point objects found there. InitScripts must also run first, because it loads the log
        // data and creates the lists that SetUIData fills.
        m_InitComplete = false;

        FindGameObjects();
        InitScripts();

        SetUIData();
    }
    #endregion

    #region 프로퍼티
    // 전투 준비 완료 콜백
    public System.Action BattleInitCompleteCallback
    {
        get { return m_BattleInitCompleteCallback; }
        set { m_BattleInitCompleteCallback = value; }
    }

    // 전투 순서 전환 시작 콜백
    public System.Action BattleTurnStartCallback
    {
        get { return m_BattleTurnStartCallback; }
        set { m_BattleTurnStartCallback = value; }
    }

    // 전투 순서 전환 콜백
    public System.Action BattleTurnChangedCallback
    {
        get { return m_BattleTurnChangedCallback; }
        set { m_BattleTurnChangedCallback = value; }
    }

    // 전투 종료 콜백
    public System.Action BattleFinishCallback
    {
        get { return m_BattleFinishCallback; }
        set { m_BattleFinishCallback = value; }
    }
    #endregion

    #region 콜백 이벤트
    public void BattleInitComplete()
    {
        if (m_BattleInitCompleteCallback != null)
            m_BattleInitCompleteCallback();
    }

    public void BattleTurnStart()
    {
        if (m_BattleTurnStartCallback != null)
            m_BattleTurnStartCallback();
    }

    public void BattleTurnChanged()
    {
        if (m_BattleTurnChangedCallback != null)
            m_BattleTurnChangedCallback();
    }

    public void BattleFinish()
    {
        if (m_BattleFinishCallback != null)
            m_BattleFinishCallback();
    }
    #endregion

    #region 초기화
    // 스크립트 정보 초기화
    void InitScripts()
    {
        // 전술창 준비 완료 콜백 보내줌
        m_BattleBoardUI.m_InitCompleteCallback = BattleBoardInitCompleteCallback;

        // 초기 턴 셋팅
        m_CurTurnIndex = 0;
        m_CurTurnID = 0;
        m_LastTurnID = 0;
        m_IsLoadTurnIndex = false;

        // 전투 유닛 데이터
        m_BattleLogInfoData = DM.Inst.BattleLogInfoData;

        // 마지막 유닛 턴 번호
        m_LastTurnIndex = m_BattleLogInfoData.BattleLogList.Count - 1;

        // 좌우 병종별 유닛 데이터
        m_LeftSideList = m_BattleLogInfoData.LeftUnitDataList;
        m_RightSideList = m_BattleLogInfoData.RightUnitDataList;

        // 유닛창 리스트 생성
        m_LeftUnitUIList = new List<BattleUnitProfileUI>();
        m_RightUnitUIList = new List<BattleUnitProfileUI>();

        // 전투완료 유닛(삭제될 유닛) UI객체 리스트
        m_DestroyLeftUnitUIList = new List<BattleUnitProfileUI>();
        m_DestroyRightUnitUIList = new List<BattleUnitProfileUI>();

        // 초기화시 배치되는 유닛 데이터 UI 백업리스트 설정
        m_LeftUnitUIBackupList = new List<BattleUnitProfileUI>();
        m_RightUnitUIBackupList = new List<BattleUnitProfileUI>();
    }

    // 게임오브젝트 찾기
    void FindGameObjects()
    {
        // 좌측 객체 찾기
        m_LeftSideObj = transform.Find("LeftSide").gameObject;
        m_LeftLandProfileObj = m_LeftSideObj.transform.Find("LandUI/LandSprite").gameObject;
        m_LeftMainPointObj = m_LeftSideObj.transform.Find("MainPoint").gameObject;
        m_LeftStartPointObj = m_LeftSideObj.transform.Find("StartPoint").gameObject;
        m_LeftLastPointObj = m_LeftSideObj.transform.Find("LastPoint").gameObject;
        m_LeftCenterPointObj = m_LeftSideObj.transform.Find("CenterPoint").gameObject;

        // 우측 객체 찾기
        m_RightSideObj = transform.Find("RightSide").gameObject;
        m_RightLandProfileObj = m_RightSideObj.transform.Find("LandUI/LandSprite").gameObject;
        m_RightMainPointObj = m_RightSideObj.transform.Find("MainPoint").gameObject;
        m_RightStartPointObj = m_RightSideObj.transform.Find("StartPoint").gameObject;
        m_RightLastPointObj = m_RightSideObj.transform.Find("LastPoint").gameObject;
        m_RightCenterPointObj = m_RightSideObj.transform.Find("CenterPoint").gameObject;

        // 한번에 리소스갖고오기(스프라이트 Atlas가 달라 한번에 불러와지지 않음)
        m_LeftLandProfile = m_LeftLandProfileObj.GetComponent<UISprite>();
        m_RightLandProfile = m_RightLandProfileObj.GetComponent<UISprite>();
    }
    #endregion

    #region UI셋팅
    // 전황 정보 설정
    public void SetUIData()
    {
        // 현재 턴 셋팅
        m_RoundLabel.text = "1";

        // 좌측 및 우측 지형 설정
        m_LeftLandProfile.spriteName = SNConst.GetBattleLandProfileSpriteName(m_BattleLogInfoData.AttackKingdomLandType, GLEnum.BattleAttackFlag.Attacker);
        m_RightLandProfile.spriteName = SNConst.GetBattleLandProfileSpriteName(m_BattleLogInfoData.DefenseKingdomLandType, GLEnum.BattleAttackFlag.Defence);

        m_LeftLandProfile.MakePixelPerfect();
        m_RightLandProfile.MakePixelPerfect();

        // 우측 지형 크기조정
        switch (m_BattleLogInfoData.DefenseKingdomLandType)
        {
            case GLEnum.KingdomLandType.Territory:
            case GLEnum.KingdomLandType.Crack:
            case GLEnum.KingdomLandType.BigCrack:
                // These three defence land types show their right-hand land sprite at half scale
                // after MakePixelPerfect. All other types are set back to full scale.
                m_RightLandProfileObj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                break;
            default:
                m_RightLandProfileObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                break;
        }

        SetCommanderUI();

        // 좌측 및 우측 병종 정보 설정하기
        StartCoroutine(SetUnitBatchUI());
    }

    // 리스타트 UI 정보 설정(인트로 연출 표현 안함)
    public void ReSetUIData()
    {
        // 지정사항 넣지 않고 초기화만 합니다.
        m_BattleBoardUI.ClearUIData();

        // 현재 턴 셋팅
        m_RoundLabel.text = "1";

        m_BattleUserInfoMng.ResetUI();

        StartCoroutine(ReSetUnitBatchUI());
    }

    // 배틀 시작함
    public void StartBattleTurn()
    {
        // The battle cannot start until the board has reported that it is ready through
        // BattleBoardInitCompleteCallback.
        if (!m_InitComplete)
            return;

        BattleTurnStart();

        // 전투 시작
        SetNextTurn();
    }

    // 배틀 리셋
    public void ReStartBattleTurn()
    {
        // 셋팅값 초기화
        m_CurTurnIndex = 0;
        m_CurTurnID = 0;
        m_LastTurnID = 0;
        m_IsLoadTurnIndex = false;

        // The log data is reset before both side lists are read again, so the lists point at the
        // restored unit data.
        m_BattleLogInfoData.ResetBattleData();

        m_LeftSideList = m_BattleLogInfoData.LeftUnitDataList;
        m_RightSideList = m_BattleLogInfoData.RightUnitDataList;

        ReSetUIData();
    }

    // 다음 턴 셋팅
    public void SetNextTurn()
    {
        // Once every round in the log has played, this reports the finish and starts no more
        // coroutines. An empty log gives a last index of -1, so the battle finishes at once.
        if (m_CurTurnIndex > m_LastTurnIndex)
        {
            BattleFinish();
            return;
        }

        // 턴 셋팅
        BattleLogInfoData.BattleLogData logData = m_BattleLogInfoData.BattleLogList[m_CurTurnIndex];
        // The last turn ID is recalculated for every round because rounds can hold different
        // numbers of turns.
        m_LastTurnID = logData.TurnDataList.Count - 1;

        // 배틀턴이 전환되고 최초 로딩시
        if (!m_IsLoadTurnIndex)
        {
            // 좌우 텍스트 값 설정
            m_BattleUserInfoMng.SetStrategyUIData(m_CurTurnIndex, m_CurTurnID);
            m_IsLoadTurnIndex = true;
            
            m_BattleBoardUI.SetStrategyUIData(logData);

            // 로그에 전쟁 결과 로그 설정
            AddLogDataRound(m_CurTurnIndex);
            AddLogDataStrategy(logData);
        }

        // The member counters are passed by value. SetTurnPhase moves the members forward while it
        // reads its own copies.
        StartCoroutine(SetTurnPhase(m_CurTurnIndex, m_CurTurnID));
    }

    // 전술창 준비 완료 콜백으로 받음
    void BattleBoardInitCompleteCallback()
    {
        m_InitComplete = true;

        BattleInitComplete();
    }
    #endregion
    #endregion

    #region 코루틴
    /// <summary>
    /// Plays the consecutive turns of one round until the attacking side or arm section changes or
    /// the round ends, then hands control back to SetNextTurn, which starts a fresh coroutine. The
    /// turn index and ID are copied to locals, so the loop reads the log at those positions while
    /// the member counters move ahead for the next pass.
    /// </summary>
    IEnumerator SetTurnPhase(int turnIndex, int turnID)
    {
        int curTurnIndex = turnIndex;
        int curTurnID = turnID;
        while (true)
        {
            if (curTurnIndex > m_LastTurnIndex)
                break;

            BattleLogInfoData.BattleLogData logData = m_BattleLogInfoData.BattleLogList[curTurnIndex];
            BattleLogInfoData.TurnData turnData = logData.TurnDataList[curTurnID];

            int curAtkFlag = -1;

            // 공격시 이펙트 처리
            AttackEffectData(turnData, logData);

            // 전투부대 공격 정보
            BattleLogInfoData.TurnAttackData turnAtkData = turnData.TurnAttackData;
            curAtkFlag = turnAtkData.AttackFlag;
            GLEnum.ArmSectionType curArmSection = turnAtkData.ArmSectionType;

            // 턴 마지막 값이 오면 다음 라운드 값을 계산합니다.
            if (curTurnID + 1 > m_LastTurnID)
            {
                // 인덱스 계산
                m_CurTurnIndex++;
                m_CurTurnID = 0;
                // Clearing this flag makes the next SetNextTurn load the new round's strategy text
                // and board data once before its turns play.
                m_IsLoadTurnIndex = false;

                // 전황 텍스트 정보 갱신
                if (m_CurTurnIndex <= m_LastTurnIndex)
                    m_RoundLabel.text = (m_CurTurnIndex + 1).ToString();

                yield return new WaitForSeconds(1.0f);

                // Units killed during this round are only reflowed here, after the one-second
                // pause, so their death effects finish before the lines close up.
                CheckDestoryUnit();
                yield break;
            }
            else
            {
                // 턴 계산
                curTurnID++;

                m_CurTurnID++;
                // The label shows round and turn as "round-turn". In the second round, after the
                // first attack it reads "2-1".
                m_RoundLabel.text = string.Format("{0}-{1}", m_CurTurnIndex + 1, m_CurTurnID);
            }

            // 다음 공격 정보
            BattleLogInfoData.TurnData nextTurnData = logData.TurnDataList[curTurnID];
            BattleLogInfoData.TurnAttackData nextTurnAtkData = nextTurnData.TurnAttackData;
            int nextAtkFlag = nextTurnAtkData.AttackFlag;
            GLEnum.ArmSectionType nextArmSection = nextTurnAtkData.ArmSectionType;

            // 공격 측이 바뀌면 잠깐 딜레이 주고 라운드 이동
            if (curAtkFlag != nextAtkFlag || curArmSection != nextArmSection)
            {
                yield return new WaitForSeconds(1.0f);
                SetNextTurn();
                yield break;
            }

            yield return new WaitForSeconds(0.5f);
        }
    }

    // 삭제될 유닛이 있으면, 유닛배치 모습 다시 갱신하기
    void CheckDestoryUnit()
    {
        // When no unit died this round, the reflow and its three seconds of waiting are skipped
        // and the next round starts at once.
        if (m_DestroyLeftUnitUIList.Count > 0 || m_DestroyRightUnitUIList.Count > 0)
        {
            // 유닛 배치 갱신 테스트
            StartCoroutine(UnitRepositionProgress());
        }
        else
        {
            SetNextTurn();
        }
    }

    // 유닛 포지션 재설정
    IEnumerator UnitRepositionProgress()
    {
        // 우측 사망시 인덱스 재설정
        yield return new WaitForSeconds(1.5f);

        // 포지션 값 재정의
        int unitCount = m_RightUnitUIList.Count;
        int destoryUnitCnt = 0;
        int destroyUnitMax = m_DestroyRightUnitUIList.Count;
        // Each unit moves back by the number of dead units at or before it in the list, counting
        // itself when it is dead. The last index drops by the total dead. With five units and
        // deaths at positions 1 and 3, position 4 becomes 2 and the last index goes from 4 to 2.
        // Dead units are also repositioned before they are removed.
        for (int i = 0; i < unitCount; i++)
        {
            BattleUnitProfileUI profileUI = m_RightUnitUIList[i];
            // 사망한 유닛이면, 제거하기전에 유닛 인덱스들 재정렬 하기
            if (m_DestroyRightUnitUIList.Contains(profileUI))
            {
                destoryUnitCnt++;
            }

            profileUI.m_PositionIndex = profileUI.m_PositionIndex - destoryUnitCnt;
            profileUI.m_LastPositionIndex = profileUI.m_LastPositionIndex - destroyUnitMax;

            profileUI.UpdatePosition();
        }

        // Dead units are removed only after the loop above, because removing them while it runs
        // would shift the indices it reads.
        foreach (BattleUnitProfileUI destroyUnitProfile in m_DestroyRightUnitUIList)
        {
            m_RightUnitUIList.Remove(destroyUnitProfile);
        }
        // The list is cleared so the same units are not counted again at the end of the next
        // round.
        m_DestroyRightUnitUIList.Clear();

        // 포지션 값 재정의
        unitCount = m_LeftUnitUIList.Count;
        destoryUnitCnt = 0;
        destroyUnitMax = m_DestroyLeftUnitUIList.Count;
        for (int j = 0; j < unitCount; j++)
        {
            BattleUnitProfileUI profileUI = m_LeftUnitUIList[j];
            // 사망한 유닛이면, 제거하기전에 유닛 인덱스들 재정렬 하기
            if (m_DestroyLeftUnitUIList.Contains(profileUI))
            {
                destoryUnitCnt++;
            }

            profileUI.m_PositionIndex = profileUI.m_PositionIndex - destoryUnitCnt;
            profileUI.m_LastPositionIndex = profileUI.m_LastPositionIndex - destroyUnitMax;

            profileUI.UpdatePosition();
        }

        foreach (BattleUnitProfileUI destroyUnitProfile in m_DestroyLeftUnitUIList)
        {
            m_LeftUnitUIList.Remove(destroyUnitProfile);
        }
        m_DestroyLeftUnitUIList.Clear();

        // This pause lets the units reach their new positions before the next round begins.
        yield return new WaitForSeconds(1.5f);
        SetNextTurn();

        yield break;
    }
    #endregion

    #region 기타 함수
    // 전투 공격 정보에 맞는 연출을 재생합니다.
    void AttackEffectData(BattleLogInfoData.TurnData turnData, BattleLogInfoData.BattleLogData logData)
    {
        BattleLogInfoData.TurnAttackData turnAtkData = turnData.TurnAttackData;

        List<BattleUnitProfileUI> atkUnitProfileList = null;
        List<BattleUnitProfileUI> defUnitProfileList = null;
        if (turnAtkData.AttackFlag == (int)GLEnum.BattleAttackFlag.Attacker)
        {
            atkUnitProfileList = m_LeftUnitUIList;
            defUnitProfileList = m_RightUnitUIList;
        }
        else
        {
            atkUnitProfileList = m_RightUnitUIList;
            defUnitProfileList = m_LeftUnitUIList;
        }

        // 전략 명칭을 공격 유닛에 소리칩니다.
        string atkStrategyName = string.Empty;
        foreach (BattleLogInfoData.TurnATKStrategyData atkStrategyData in logData.TurnATKStrategyDataList)
        {
            // 공격자와 병종이 동일하면
            if (turnAtkData.AttackFlag == atkStrategyData.AttackFlag && turnAtkData.ArmSectionType == atkStrategyData.ATKArmSection)
            {
                ArmSectionData atkArmSectionData = DM.Inst.GetArmSectionData(atkStrategyData.ATKArmSection);
                atkStrategyName = atkArmSectionData.GetATKStrategyName(atkStrategyData.ATKCondition);
                break;
            }
        }

        GLEnum.WeaponType weaponType = GLEnum.WeaponType.None;
        GLEnum.ArmAttackType armAttackType = GLEnum.ArmAttackType.Normal;
        // 공격 유닛 애니메이션 갱신(병종에 맞는 무기애니메이션 재생)
        foreach (BattleUnitProfileUI atkUnitItem in atkUnitProfileList)
        {
            // A hero ID of -1 marks a troop attack, which is matched by arm unit type. Any other
            // ID is matched against the hero held by each unit.
            if (turnAtkData.ATKHeroID == -1)
            {
                // 부대 구분마다 애니메이션 재생
                if (atkUnitItem.m_BattleUnitData.ArmUnitType == turnAtkData.ATKArmUnitType)
                {
                    weaponType = atkUnitItem.GetWeaponType();
                    armAttackType = atkUnitItem.GetArmAttackType();

                    // 유닛 UI 갱신
                    atkUnitItem.UpdateDataUI();

                    // 무기군에 해당하는 공격 연출 재생
                    atkUnitItem.AttackEffect(weaponType);

                    // 확률에 따라 문구 출력
                    if (UnityEngine.Random.Range(0, 100) <= (SHOW_STRATEGY_RATE * 100))
                    {
                        // 명칭 보여주기
                        atkUnitItem.ShoutEffect(atkStrategyName);
                    }
                }
            }
            else
            {
                // 경험치 처리를 위해 영웅인 경우 영웅 정보 대입
                if (atkUnitItem.m_BattleUnitData.IsExistHero(turnAtkData.ATKHeroID))
                {
                    // 영웅 프로필 전환
                    atkUnitItem.SetHeroProfile(turnAtkData.ATKHeroID);

                    if(turnData.TurnActiveSkillList.Count > 0)
                    {
                        // One active skill is picked at random for display only. The integer Range
                        // excludes its upper bound, so the index always stays inside the list.
                        int attackHeroSkillIndex = turnData.TurnActiveSkillList[UnityEngine.Random.Range(0, turnData.TurnActiveSkillList.Count)];
                        HeroSkillData skillData = DM.Inst.GetHeroSkillData(attackHeroSkillIndex);
                        if (skillData.Probability < 1)
                        {
                            // 명칭 보여주기
                            atkUnitItem.ShoutEffect(skillData.Name);
                        }
                    }

                    // 영웅 공격 처리
                    atkUnitItem.HeroAttackEffect(weaponType);
                }
            }
        }

        // 공격받는 유닛 갱신
        foreach (BattleLogInfoData.TurnAttackTargetData atkTargetData in turnData.TurnAttackTargetList)
        {
            foreach (BattleUnitProfileUI defUnitItem in defUnitProfileList)
            {
                if (atkTargetData.ATKTGHeroID == -1)
                {
                    // 부대 구분마다 데이터설정
                    if (defUnitItem.m_BattleUnitData.ArmUnitType == atkTargetData.ATKTGUnitType)
                    {
                        // 데미지 설정
                        defUnitItem.SetDamageData(armAttackType, atkTargetData);
                    }
                }
                else
                {
                    if (defUnitItem.m_BattleUnitData.IsExistHero(atkTargetData.ATKTGHeroID))
                    {
                        // 데미지 설정
                        defUnitItem.SetDamageData(armAttackType, atkTargetData);
                    }
                }
            }
        }
    }

    // 초기 유닛 지휘관 셋팅
    void SetCommanderUI()
    {
        m_BattleUserInfoMng.InitUI();
    }

    // 공격후 유닛 지휘관 UI 정보 갱신
    void UpdateCommanderUI()
    {
        m_BattleUserInfoMng.UpdateUI();
    }

    // 유닛 배치시켜주기(시각화 효과 있음)
    IEnumerator SetUnitBatchUI()
    {
        m_LeftUnitUIList.Clear();
        m_RightUnitUIList.Clear();

        // Each pass places one unit on each side and then waits 0.05 seconds, so the lines fill in
        // gradually. With eight units on the larger side, placement takes about 0.4 seconds.
        float delayInterval = 0.05f;
        int leftCnt = m_LeftSideList.Count;
        int rightCnt = m_RightSideList.Count;
        GameObject unitItemObj = null;

        int maxCnt = Math.Max(leftCnt, rightCnt);
        for (int i = 0; i < maxCnt; i++)
        {
            if (i < leftCnt)
            {
                unitItemObj = Instantiate(m_UnitProfileBaseObj);
                // The object stays inactive while its component fields are set. It is activated
                // only at the end of the block, so the component's startup code sees all of them
                // already assigned.
                unitItemObj.SetActive(false);
                unitItemObj.transform.parent = m_LeftSideObj.transform;
                BattleUnitProfileUI unitProfileUI = unitItemObj.AddComponent<BattleUnitProfileUI>();
                unitProfileUI.m_BattleUnitData = m_LeftSideList[i];
                unitProfileUI.m_BattleHeroProfileAtlasDict = m_BattleLogInfoData.BattleHeroProfileAtlasDict;
                unitProfileUI.m_AttackFlag = GLEnum.BattleAttackFlag.Attacker;
                unitProfileUI.m_PositionIndex = i;
                // Every unit is given the index of the last unit on its side. That value is later
                // lowered in UnitRepositionProgress as units die.
                unitProfileUI.m_LastPositionIndex = leftCnt - 1;
                unitProfileUI.m_CreateDepth = i;
                unitProfileUI.m_MainPointObj = m_LeftMainPointObj;
                unitProfileUI.m_StartPointObj = m_LeftStartPointObj;
                unitProfileUI.m_LastPointObj = m_LeftLastPointObj;
                unitProfileUI.m_CenterPointObj = m_LeftCenterPointObj;
                unitProfileUI.m_ReduceUnitDataCallBack = ReduceLeftUnitDataCallBack;
                unitProfileUI.m_DestroyUnitCallBack = DestroyLeftSideUnitCallBack;
                unitProfileUI.m_EffectParentObj = m_GarbageUIObj;

                // 유닛 목록 추가
                m_LeftUnitUIList.Add(unitProfileUI);
                // 초기화용 백업 목록 추가
                m_LeftUnitUIBackupList.Add(unitProfileUI);

                // 유닛 아이템 추가
                BattleUnitData unitData = m_LeftSideList[i];
                // Only troop entries that have an arm section get a board item. Entries that carry
                // a hero are left out.
                if (unitData.ArmSectionType != GLEnum.ArmSectionType.None && unitData.HeroID == -1)
                {
                    // 병종이 설정되어 있으면 UI추가
                    m_BattleBoardUI.CreateArmSectionItem(GLEnum.BattleAttackFlag.Attacker, unitData.ArmSectionType);
                }

                unitItemObj.SetActive(true);
            }

            if (i < rightCnt)
            {
                unitItemObj = Instantiate(m_UnitProfileBaseObj);
                unitItemObj.SetActive(false);
                unitItemObj.transform.parent = m_RightSideObj.transform;
                BattleUnitProfileUI unitProfileUI = unitItemObj.AddComponent<BattleUnitProfileUI>();
                unitProfileUI.m_BattleUnitData = m_RightSideList[i];
                unitProfileUI.m_BattleHeroProfileAtlasDict = m_BattleLogInfoData.BattleHeroProfileAtlasDict;
                unitProfileUI.m_AttackFlag = GLEnum.BattleAttackFlag.Defence;
                unitProfileUI.m_PositionIndex = i;
                unitProfileUI.m_LastPositionIndex = rightCnt - 1;
                unitProfileUI.m_CreateDepth = i;
                unitProfileUI.m_MainPointObj = m_RightMainPointObj;
                unitProfileUI.m_StartPointObj = m_RightStartPointObj;
                unitProfileUI.m_LastPointObj = m_RightLastPointObj;
                unitProfileUI.m_CenterPointObj = m_RightCenterPointObj;
                unitProfileUI.m_ReduceUnitDataCallBack = ReduceRightUnitDataCallBack;
                unitProfileUI.m_DestroyUnitCallBack = DestroyRightSideUnitCallBack;
                unitProfileUI.m_EffectParentObj = m_GarbageUIObj;

                // 유닛 목록 추가
                m_RightUnitUIList.Add(unitProfileUI);
                // 초기화용 백업 목록 추가
                m_RightUnitUIBackupList.Add(unitProfileUI);

                // 유닛 아이템 추가
                BattleUnitData unitData = m_RightSideList[i];
                if (unitData.ArmSectionType != GLEnum.ArmSectionType.None && unitData.HeroID == -1)
                {
                    // 병종이 설정되어 있으면 UI추가
                    m_BattleBoardUI.CreateArmSectionItem(GLEnum.BattleAttackFlag.Defence, unitData.ArmSectionType);
                }

                unitItemObj.SetActive(true);
            }

            yield return new WaitForSeconds(delayInterval);
        }

        // 병종 UI 갱신
        m_BattleBoardUI.ShowBatchedItemUI();
    }

    // 리셋 유닛 배치시켜주기(시각화 효과 없음)
    IEnumerator ReSetUnitBatchUI()
    {
        m_LeftUnitUIList.Clear();
        m_RightUnitUIList.Clear();

        float delayInterval = 0.05f;
        int leftCnt = m_LeftSideList.Count;
        int rightCnt = m_RightSideList.Count;
        int maxCnt = Math.Max(leftCnt, rightCnt);
        for (int i = 0; i < maxCnt; i++)
        {
            if (i < leftCnt)
            {
                // The panels are taken from the backup by index. This needs the reset data to hold
                // no more units per side than were first created, or the index runs past the end
                // of the backup list.
                BattleUnitProfileUI unitProfileUI = m_LeftUnitUIBackupList[i];
                unitProfileUI.m_BattleUnitData = m_LeftSideList[i];
                unitProfileUI.m_PositionIndex = i;
                unitProfileUI.m_LastPositionIndex = leftCnt - 1;

                // 유닛 목록 추가
                m_LeftUnitUIList.Add(unitProfileUI);

                // 유닛 아이템 추가
                BattleUnitData unitData = m_LeftSideList[i];
                if (unitData.ArmSectionType != GLEnum.ArmSectionType.None && unitData.HeroID == -1)
                {
                    // 병종이 설정되어 있으면 UI추가
                    m_BattleBoardUI.CreateArmSectionItem(GLEnum.BattleAttackFlag.Attacker, unitData.ArmSectionType);
                }

                // The panels are reused instead of recreated, so ResetShow takes the place of the
                // intro animation.
                unitProfileUI.ResetShow();
            }

            if (i < rightCnt)
            {
                BattleUnitProfileUI unitProfileUI = m_RightUnitUIBackupList[i];
                unitProfileUI.m_BattleUnitData = m_RightSideList[i];
                unitProfileUI.m_PositionIndex = i;
                unitProfileUI.m_LastPositionIndex = rightCnt - 1;

                // 유닛 목록 추가
                m_RightUnitUIList.Add(unitProfileUI);

                // 유닛 아이템 추가
                BattleUnitData unitData = m_RightSideList[i];
                if (unitData.ArmSectionType != GLEnum.ArmSectionType.None && unitData.HeroID == -1)
                {
                    // 병종이 설정되어 있으면 UI추가
                    m_BattleBoardUI.CreateArmSectionItem(GLEnum.BattleAttackFlag.Defence, unitData.ArmSectionType);
                }

                unitProfileUI.ResetShow();
            }

            yield return new WaitForSeconds(delayInterval);
        }

        // 병종 UI 갱신
        m_BattleBoardUI.ShowBatchedItemUI();
    }

    // 좌측 데이터 갱신
    void ReduceLeftUnitDataCallBack(GLEnum.ArmSectionType armSectionType, long reductUnitCnt)
    {
        m_BattleLogInfoData.LeftArmInfoData.AddArmUnit(armSectionType, -reductUnitCnt);
        // Once a section's count reaches zero or less, its board item is removed. The reduction is
        // applied even when it would take the count below zero.
        if (m_BattleLogInfoData.LeftArmInfoData.GetArmUnitCount(armSectionType) <= 0)
        {
            // 유닛이 삭제되면, UI 슬롯에서 해당 UI 삭제하기
            m_BattleBoardUI.DestroyArmSectionItem(GLEnum.BattleAttackFlag.Attacker, armSectionType);
        }
        UpdateCommanderUI();
    }

    // 우측 데이터 갱신
    void ReduceRightUnitDataCallBack(GLEnum.ArmSectionType armSectionType, long reductUnitCnt)
    {
        m_BattleLogInfoData.RightArmInfoData.AddArmUnit(armSectionType, -reductUnitCnt);
        if (m_BattleLogInfoData.RightArmInfoData.GetArmUnitCount(armSectionType) <= 0)
        {
            // 유닛이 삭제되면, UI 슬롯에서 해당 UI 삭제하기
            m_BattleBoardUI.DestroyArmSectionItem(GLEnum.BattleAttackFlag.Defence,  armSectionType);
        }
        UpdateCommanderUI();
    }

    // 좌측 사망 유닛 등록
    void DestroyLeftSideUnitCallBack(BattleUnitProfileUI profileUI)
    {
        // Dead units are only collected here. They leave the active list at the end of the round,
        // in UnitRepositionProgress.
        m_DestroyLeftUnitUIList.Add(profileUI);
    }

    // 우측 사망 유닛 등록
    void DestroyRightSideUnitCallBack(BattleUnitProfileUI profileUI)
    {
        m_DestroyRightUnitUIList.Add(profileUI);
    }
    #endregion


    #region 로그정보 관리
    // 전황 로그 정보
    void AddLogDataRound(int turnIndex)
    {
    }

    // 전략 정보
    void AddLogDataStrategy(BattleLogInfoData.BattleLogData logData)
    {
    }

    // 공격 전속 정보 
    void AddLogDataAttack(BattleLogInfoData.TurnAttackData turnAtkData, HeroSkillData skillData, List<BattleLogInfoData.TurnAttackTargetData> targetDataList)
    {
    }
    #endregion

}
