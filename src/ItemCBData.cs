using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// [C -> S] 1.2.1) 아이템 사용
public class HeroItemConsumeCBData : CommonCBData
{
    /// <summary>
    /// Stays -1 unless a hero is set, so code reading it must treat -1 as "no hero" rather than as
    /// a real ID.
    /// </summary>
    public int HeroID = -1;

	public HeroItemData UseHeroItemData;
	public HeroItemData RewardHeroItemData;
	public UserQuestData UserQuestData;

	/// <summary>
	/// Compare ConsumeResCode only with this class's own constants. Codes with the same name carry
	/// different numbers in other result classes.
	/// </summary>
	public const int CONSUME_SUCESS = 0;
	public const int CONSUME_FAIL_INVALIDHERO = 1;
    public const int CONSUME_FAIL_INVALIDITEM = 2;
    public const int CONSUME_FAIL_LACKITEM = 3;
	public const int CONSUME_FAIL_INVALIDBUFF = 4;
    public const int CONSUME_FAIL_INVALIDTERRITORY = 5;
    public const int CONSUME_FAIL_UNABLESHIELD = 6;
    public const int CONSUME_FAIL_UNALBLEPREMIUMQUEST = 7;
    public const int CONSUME_FAIL_LACKSTORAGE = 8;
    public const int CONSUME_FAIL_UNABLEHIREHERO = 9;
    public const int CONSUME_FAIL_RESTRICTSHIELD = 10;
    /// <summary>
    /// Holds one of the CONSUME_ values above. Zero is success; every other value is a specific
    /// reason for failure.
    /// </summary>
    public int ConsumeResCode; // 사용 결과 코드
}

/// [C -> S] 1.2.2) 아이템 사용 - 제련
public class HeroItemEnchantCBData : CommonCBData
{
	/// <summary>
	/// ENCHANT_FAIL is a general failure, separate from the specific reasons that follow it.
	/// Callers that check only for zero will handle all of them the same way.
	/// </summary>
	public const int ENCHANT_SUCESS = 0;
    public const int ENCHANT_FAIL = 1;
	public const int ENCHANT_FAIL_LORD = 2;
	public const int ENCHANT_FAIL_INVALIDHERO = 3;
    public const int ENCHANT_FAIL_INVALIDITEM = 4;
    public const int ENCHANT_FAIL_ONLYEQUIPITEM = 5;
    public const int ENCHANT_FAIL_LACKRES = 6;
    /// <summary>
    /// Holds one of the ENCHANT_ values. A nonzero value means the enchant did not go through.
    /// </summary>
    public int EnchantResCode; // 사용 결과 코드
}

/// [C -> S] 1.2.3) 아이템 사용 - 해체
public class HeroItemBreakCBData : CommonCBData
{
	public const int BREAK_SUCESS = 0;
	public const int BREAK_FAIL_LORD = 1;
    public const int BREAK_FAIL_INVALIDHERO = 2;
	public const int BREAK_FAIL_INVALIDITEM = 3;
	public const int BREAK_FAIL_ONLYEQUIPITEM = 4;

	/// <summary>
	/// Maps each resource type to the amount received from breaking the item. This can be null or
	/// empty when BreakResCode is not BREAK_SUCESS, so check it before iterating.
	/// </summary>
	public Dictionary<GLEnum.ItemEnchantResourceType /* 자원 종류 */, int /* 자원 수량 */> TakenResDict;
	/// <summary>
	/// Holds one of the BREAK_ values. Here BREAK_FAIL_LORD is 1, while in the enchant result the
	/// LORD failure is 2.
	/// </summary>
	public int BreakResCode; // 사용 결과 코드
}

//////////////////////////////////////////////////////////////////////////////////////////
// Wolf 용 

/// [C -> S] 4.1.15) 전당포 세율 변경
public class SetShrineTaxRateCBData : CommonCBData
{
    /// <summary>
    /// Zero is success in every result class in this file. The failure numbers are defined
    /// separately for each class.
    /// </summary>
    public const int CHANGE_SUCCESS = 0;
	public const int CHANGE_FAIL_INVALIDSHRINE = 1;
	public const int CHANGE_FAIL_INVALIDRATE = 2;

    public int ChangeResCode; // 변경 결과 코드
}

/// [C -> S] 4.1.17) 전당포 광고 등록
public class SetShrineNoticeCBData : CommonCBData
{
    public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDSHRINE = 1;
	public const int CHANGE_FAIL_INVALIDINPUT = 2;
	public const int CHANGE_FAIL_DIAMOND = 3;

    public int ChangeResCode; // 변경 결과 코드
}
// [C -> S] 4.1.19) 전당포 공지 등록
public class SetShrineMessageCBData : CommonCBData
{
    public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDSHRINE = 1;
	public const int CHANGE_FAIL_INVALIDINPUT = 2;
	public const int CHANGE_FAIL_DIAMOND = 3;
	/// <summary>
	/// Only this notice result has CHANGE_FAIL_ALREADY. The advertisement result above stops at 3.
	/// </summary>
	public const int CHANGE_FAIL_ALREADY = 4;

    public int ChangeResCode; // 변경 결과 코드
}

/// [C -> S] 4.2.15) 전당포 광고
public class ShrineMessageInfoCBData : CommonCBData
{
}
/// [C -> S] 4.2.19) 전당포 공지 알림 연기
public class ShrineMessageDelayCBData : CommonCBData
{
	public const int DELAY_SUCCESS = 0;
	public const int DELAY_FAIL_INVALIDSHRINE = 1;
	public const int DELAY_FAIL_INVALIDINPUT = 2;
	public const int DELAY_FAIL_DIAMOND = 3;

    public int DelayResCode; // 연기 결과 코드
}
/// [C -> S] 4.2.21) 전당포 공지 알림 삭제
public class ShrineMessageDeleteCBData : CommonCBData
{
	public const int DELETE_SUCCESS = 0;
	public const int DELETE_FAIL_INVALIDSHRINE = 1;

    public int DeleteResCode; // 삭제 결과 코드
}

/// [C -> S] 4.2.21) 전당포 공지 알림 변경
public class ShrineMessageChangeCBData : CommonCBData
{
	public const int CHANGE_SUCCESS = 0;
	public const int CHANGE_FAIL_INVALIDSHRINE = 1;
	public const int CHANGE_FAIL_INVALIDINPUT = 2;
	public const int CHANGE_FAIL_DIAMOND = 3;
	public const int CHANGE_FAIL_NODATA = 4;

    public int ChangeResCode; // 변경 결과 코드
}

/// [C -> S] 4.3.3) 전당포 무역품 세금 리스트 조회
public class ShrineTradeTaxListCBData : CommonCBData
{
}

/// [C -> S] 4.3.7) 전당포 무역품 세금 수령
public class ShrineTradeTaxReceiveCBData : CommonCBData
{
	public const int RECV_SUCCESS = 0;
	public const int RECV_FAIL_INVALIDSHRINE = 1;
	public const int RECV_FAIL_INVALIDTARGET = 2;

	public int ReceiveResCode; // 수령 결과 코드

	/// <summary>
	/// A long, because gold totals can exceed the int range. Only meaningful when ReceiveResCode is
	/// RECV_SUCCESS.
	/// </summary>
	public long TaxGoldCount;
}

/// [C -> S] 4.3.10) 전당포 의뢰 리스트 조회
public class ShrineQuestListCBData : CommonCBData
{
}

/// [C -> S] 4.3.14) 전당포 의뢰 진행방식 선택
public class ShrineQuestProgressOrderCBData : CommonCBData
{
	public const int ORDER_SUCCESS = 0;
	public const int ORDER_FAIL_INVAILDSHRINE = 1;
	public const int ORDER_FAIL_INVAILDTARGET = 2;

	public int QuestResCode; // 의뢰 진행방식 선택 결과 코드
}

/// [C -> S] 4.3.18) 전당포 의뢰 진행방식 결과
public class ShrineQuestProgressEndCBData : CommonCBData
{
    public const int END_SUCCESS = 0;
    public const int END_FAIL_INVAILDSHRINE = 1;
	public const int END_FAIL_INVAILDTARGET = 2;
	public const int END_FAIL_TIMEOUT = 3;
	public const int END_FAIL_DUPLICATEHERO = 4;
	public const int END_FAIL_UNABLESHRINE = 5;
	public const int END_FAIL_LACKSTORAGE = 6;
    
	public int QuestResCode; // 의뢰 진행방식 결과 코드
	/// <summary>
	/// A long log ID for the hire that resulted. Only meaningful on END_SUCCESS.
	/// </summary>
	public long HiredLogID;
}

/// [C -> S] 4.3.21) 전당포 원정대 리스트 조회
public class ShrineExplorationListCBData : CommonCBData
{
}

/// [C -> S] 4.3.25) 전당포 원정대 초대
public class ShrineExplorationInviteCBData : CommonCBData
{
	public const int INVITE_SUCCESS = 0;
	public const int INVITE_FAIL_INVAILDSHRINE = 1;
	public const int INVITE_FAIL_BEGINNER = 2;	
	public const int INVITE_FAIL_INVALIDFAMILY = 3;
	public const int INVITE_FAIL_INVAILDEXPLORATION = 4;
	public const int INVITE_FAIL_ALREADYEXPLORATION = 5;
	public const int INVITE_FAIL_EXPLORATIONCOOLTIME = 6;
	public const int INVITE_FAIL_DUPLICATEUSER = 7;
	public const int INVITE_FAIL_INVITECOOLTIME = 8;
	public const int INVITE_FAIL_FULLMEMBER = 9;
    
	/// <summary>
	/// Holds one of the INVITE_ values. The codes run from 0 to 9 with no gaps.
	/// </summary>
	public int InviteResCode; // 초대 결과 코드
}

/// [C -> S] 4.3.27) 전당포 원정대 초대 승인
public class ShrineExpInvitationApproveCBData : CommonCBData
{
	public const int APPROVE_SUCCESS = 0;
	public const int APPROVE_FAIL_INVALIDSHRINE = 1;
	public const int APPROVE_FAIL_INVALIDINVITE = 2;
	public const int APPROVE_FAIL_BEGINNER = 3;
	public const int APPROVE_FAIL_INVALIDEXPLORATION = 4;
	public const int APPROVE_FAIL_ALREADYEXPLORATION = 5;
	public const int APPROVE_FAIL_ALREADYAPPROVE = 6;
	public const int APPROVE_FAIL_MAXMEMBER = 7;
	public const int APPROVE_FAIL_UNABLEMOVE = 8;
	public const int APPROVE_FAIL_ARMCORP = 9;
	public const int APPROVE_FAIL_EXPLORECOOLTIME = 10;

	public int ApproveResCode; // 승인 결과 코드
    /// <summary>
    /// HiredID, IsApproveFlag and HellgateBuildingLevel describe the approved state. Read them only
    /// when ApproveResCode is APPROVE_SUCCESS.
    /// </summary>
    public long HiredID;
    public bool IsApproveFlag;
	public int HellgateBuildingLevel;
}

/// [C -> S] 4.3.30) 전당포 원정대 탈퇴
public class ShrineExpMemberDeleteCBData : CommonCBData
{
	public const int DELETE_SUCCESS = 0;
	public const int DELETE_FAIL_INVALIDSHRINE = 1;
	public const int DELETE_FAIL_INVALIDEXPLORATION = 2;
	public const int DELETE_FAIL_NOTMEMBER = 3;
	public const int DELETE_FAIL_ALREADYEXPLORATION = 4;
    
	public int DeleteResCode;
}

/// [C -> S] 4.3.45) 전당포 원정대 출발
public class ShrineExplorationStartCBData : CommonCBData
{
	public const int START_SUCCESS = 0;
	public const int START_FAIL_INVALIDSHRINE = 1;
	public const int START_FAIL_REQUIREEXPLORATION = 2;
	public const int START_FAIL_INVALIDEXPLORATION = 3;
	public const int START_FAIL_ALREADYEXPLORATION = 4;
	public const int START_FAIL_EXPLORATIONCOOLTIME = 5;
	public const int START_FAIL_LEADER = 6;
    
	public int StartResCode; // 출발 결과 코드
	/// <summary>
	/// Left at default(DateTime), which is DateTime.MinValue, unless it is set. Check StartResCode
	/// before using it to compute the time remaining.
	/// </summary>
	public DateTime EndTime;
}

/// [C -> S] 4.3.47) 전당포 원정 보답 수령
public class ShrineExplorationRewardCBData : CommonCBData
{
	public const int REWARD_SUCCESS = 0;
	public const int REWARD_FAIL_TIME = 1;
	public const int REWARD_FAIL_INVALID = 2;

    public int RewardResCode; // 보답 수령 결과 코드
}

/// [C -> S] 4.3.50) 전당포 원정대 취소
public class ShrineExplorationCancelCBData : CommonCBData
{
	public const int CANCEL_SUCCESS = 0;
	public const int CANCEL_FAIL_INVALIDSHRINE = 1;
	public const int CANCEL_FAIL_INVALIDTARGET = 2;
	public const int CANCEL_FAIL_INVALIDEXPLORATION = 3;
	public const int CANCEL_FAIL_ALREADYSTART = 4;

    public int CancelResCode; // 취소 결과 코드
}

//////////////////////////////////////////////////////////////////////////////////////////
// Shepherd
/// [C -> S] 6.4.1) 진행중인 활성 콘텐츠 리스트
public class KingdomActionListCBData : CommonCBData
{
}

/// [C -> S] 6.4.5) 활성 콘텐츠 상세 정보
public class KingdomActionInfoCBData : CommonCBData
{
}

/// [C -> S] 6.4.7) 활성화 체크 확인
public class KingdomActionCheckCBData : CommonCBData
{
}

/// [C -> S] 6.4.8) 탐색/침략/집결 출발
public class KingdomActionStartCBData : CommonCBData
{
    public const int ACTION_SUCCESS = 0;
    public const int ACTION_FAIL_ATTACK_OWN = 1;
    public const int ACTION_FAIL_ATTACK_SHIELD = 2;
    public const int ACTION_FAIL_SCOUT_MULTICORPS = 3;
    public const int ACTION_FAIL_MOVING_OTHER = 4;
    public const int ACTION_FAIL_MOVING_SELF = 5;
    public const int ACTION_FAIL_SETTLEMENT_OTHER = 6;
    public const int ACTION_FAIL_SETTLEMENT_COUNT = 7;
    public const int ACTION_FAIL_SETTLEMENT_STRONG = 8;
    public const int ACTION_FAIL_RESVIL_COUNT = 9;
    public const int ACTION_FAIL_INVALIDINPUT = 10;
    public const int ACTION_FAIL_RESCOUNT = 11;
    public const int ACTION_FAIL_CONVOYCOUNT = 12;
    public const int ACTION_FAIL_SHRINEINTERVAL = 13;
    public const int ACTION_FAIL_ATTACKDISPATCH = 14;
    public const int ACTION_FAIL_SETTLEMENT_SHRINE = 15;
    public const int ACTION_FAIL_SETTLEMENTINTERVAL = 16;
    public const int ACTION_FAIL_DESTROYED_CRACK = 17;
    public const int ACTION_FAIL_DEPENDENCY = 18;
    public const int ACTION_FAIL_GUILD_MEMBER = 19;
    public const int ACTION_FAIL_RESEARCH = 20;
    public const int ACTION_FAIL_LOCKEXPLORE = 21;
    public const int ACTION_FAIL_BANKRUPTCYLANDATK = 22;
    public const int ACTION_FAIL_BANKRUPTCYLANDDISPATCH = 23;
    /// <summary>
    /// 99 sits apart from the numbered reasons 1 to 23. A new specific reason should take the next
    /// free number, not 99.
    /// </summary>
    public const int ACTION_FAIL_ABNORMAL = 99;

    public int ActionResCode;
    /// <summary>
    /// Left at DateTime.MinValue unless it is set. Read it only for the failure codes that report a
    /// restriction.
    /// </summary>
    public DateTime RestrictStartTime;
}

/// [C -> S] 6.4.11) 정찰 및 호송 활성 콘텐츠 회수
public class KingdomActionBackCBData : CommonCBData
{
}

/// [C -> S] 6.4.13) 진행중인 원정/성지 콘텐츠 취소
public class KingdomActionCancelCBData : CommonCBData
{
    public const int ACTION_SUCCESS = 0;
    public const int ACTION_FAIL_DIACOUNT = 1;
    public const int ACTION_FAIL_INVALID = 2;

    public int ActionResCode;
}

/// [C -> S] 6.4.25) 성지 영주 소환
public class KingdomShrineCorpsCallCBData : CommonCBData
{
    public const int CALL_SUCCESS = 0;
    public const int CALL_FAIL_DIACOUNT = 1;
    public const int CALL_FAIL_REPUTATION = 2;
    public const int CALL_FAIL_INVALID = 3;
    public const int CALL_FAIL_ATTACK_SHIELD = 4;
    public const int CALL_FAIL_ATTACKDISPATCH = 5;
    /// <summary>
    /// The same catch-all value 99 as ACTION_FAIL_ABNORMAL. The constant's name is spelled ABNORMA
    /// here.
    /// </summary>
    public const int CALL_FAIL_ABNORMA = 99;

    public int CallResCode;
}

/// [C -> S] 6.4.27) 요새/성지 정찰병 본대 복귀/행군 중지
public class KingdomActionInactivateCBData : CommonCBData
{
    public const int ACTION_SUCCESS = 0;
    public const int ACTION_FAIL_INVALID = 1;

    public int InactivateResCode;
}

/// [C -> S] 7.15) 행군 중인 영주 포획 시도
public class DispatchedHeroCaptureCBData : CommonCBData
{
    public const int CAPTURE_SUCCESS = 0;
    public const int CAPTURE_FAIL = 1;
    public const int CAPTURE_FAIL_INVALID = 2;

    public int CaptureResCode;
}

/// [C -> S] 7.16) 행군 중인 영주 포획 확률 정보 받기
public class DispatchedHeroCaptureInfoCBData : CommonCBData
{
    public const int INFO_SUCCESS = 0;
    public const int INFO_FAIL_INVALID = 1;

    /// <summary>
    /// A float received from the server. It is shown as it arrives, and this class does not check
    /// its range.
    /// </summary>
    public float CaptureProbability;
    /// <summary>
    /// A long period value paired with CaptureProbability. Only meaningful when InfoResCode is
    /// INFO_SUCCESS.
    /// </summary>
    public long CapturePeriod;

    public int InfoResCode;
}

//////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 전체 왕국 이벤트 리스트 조회  
public class KingdomInfoCBData : CommonCBData
{    
}
///////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 6.1.1) 영지 리스트 조회
public class KingdomLandListCBData : CommonCBData
{
}

/// [C -> S] 6.1.2) 영지 리스트 주소지 검색
public class KingdomAddrInfoCBData : CommonCBData
{
	public const int ADDRRES_SUCCESS = 0;
	public const int ADDRRES_NOADDR = 1;
	public const int ADDRRES_BEGINNER = 2;
	
	public int AddrResCode; // 주소지 검색 결과 코드
}

/// [C -> S] 6.1.4) 마을 상세 정보 조회
public class KingdomLandVilInfoCBData : CommonCBData
{
    /// <summary>
    /// These are not success and failure codes. 0 means the village belongs to the user and 1 means
    /// it belongs to someone else, so do not treat 0 here as plain success.
    /// </summary>
    public const int VILINFO_MINE = 0;
    public const int VILINFO_OTHERS = 1;

	public int VilInfoResCode;
    /// <summary>
    /// The territory of the village asked about. It is used for both the MINE and the OTHERS
    /// results.
    /// </summary>
    public TerritoryData VilTerritoryData;
}

/// [C -> S] 6.1.6) 마을 수확
public class KingdomVilHarvestCBData : CommonCBData
{	
	public const int HARVEST_SUCCESS = 0;
    public const int HARVEST_FAIL_OTHERS = 1;
    
	public int HarvestResCode;
}

/// [C -> S] 6.1.7) 마을 병력 리크루트
public class KingdomVilRecruitCBData : CommonCBData
{	
	public const int RECRUIT_SUCCESS = 0;
    public const int RECRUIT_FAIL_OTHERS = 1;
    public const int RECRUIT_FAIL_UNITTYPE = 2;
    public const int RECRUIT_FAIL_RESCOUNT = 3;
    
	public int RecruitResCode;
}

/// [C -> S] 6.1.9) 마을 영지 포기
public class KingdomVilAbandonCBData : CommonCBData
{	
	public const int ABANDON_SUCCESS = 0;
	public const int ABANDON_FAIL_OTHERS = 1;
	
	public int AbandonResCode;
}

/// [C -> S] 6.1.11) 야영지/요새 영지 포기
public class KingdomTerrAbandonCBData : CommonCBData
{
	public const int ABANDON_SUCCESS = 0;
    public const int ABANDON_FAIL_INVALID = 1;
    /// <summary>
    /// The terrain and shrine abandon results share the same three numbers, 0 to 2.
    /// </summary>
    public const int ABANDON_FAIL_DIACOUNT = 2;
    
	public int AbandonResCode;
}
/// [C -> S] 6.1.13) 성지 영지 포기
public class KingdomShrineAbandonCBData : CommonCBData
{
	public const int ABANDON_SUCCESS = 0;
    public const int ABANDON_FAIL_INVALID = 1;
    public const int ABANDON_FAIL_DIACOUNT = 2;
    
	public int AbandonResCode;
}


/// [C -> S] 6.1.15) 성지 활성화 최초 1회 리셋
public class KingdomShrineActResetCBData : CommonCBData
{
    public const int RESET_SUCCESS = 0;
    public const int RESET_FAIL_DIACOUNT = 1;
    public const int RESET_FAIL_INVALID = 2;
    
	public int ResetResCode;
}

/// [C -> S] 6.1.16) 마을 발전 최초 1회 리셋
public class KingdomSettleActResetCBData : CommonCBData
{
    public const int RESET_SUCCESS = 0;
    public const int RESET_FAIL_DIACOUNT = 1;
    public const int RESET_FAIL_INVALID = 2;

    public int ResetResCode;
}

//////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 6.2.1 세계왕국 리스트(세계보상)
public class WorldKingdomListCBData : CommonCBData
{
}

/// [C -> S] 6.2.3 세계보상 리스트 주소지 검색
public class WorldAddrKingdomListCBData : CommonCBData
{
	public const int ADDRRES_SUCCESS = 0;
	public const int ADDRRES_NOADDR = 1;

	public int AddrResCode; // 주소지 검색 결과 코드
}

//////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 7.7 용무 리스트
public class QuestListCBData : CommonCBData
{
}


/// [C -> S] 7.12) 용무 읽기
public class QuestInfoCBData : CommonCBData
{
}

/// [C -> S] 7.8) 용무 카운트
public class QuestCountCBData : CommonCBData
{
}

/// [C -> S] 7.16) 용무 진행방식 선택
public class QuestProgressOrderCBData : CommonCBData
{
	public const int QUEST_ORDER_SUCCESS = 0;
	public const int QUEST_ORDER_FAIL_INVALID = 1;
	
	public int QuestResCode; // 의뢰 진행방식 선택 결과 코드
    /// <summary>
    /// The progress type the server accepted. Only meaningful when QuestResCode is
    /// QUEST_ORDER_SUCCESS.
    /// </summary>
    public GLEnum.QuestProgressType ProgressType;
}

/// [C -> S] 7.17) 용무 진행방식 결과
public class QuestProgressEndCBData : CommonCBData
{
    public const int QUEST_END_SUCCESS = 0;
    public const int QUEST_END_FAIL_INVALID = 1; 
	public const int QUEST_END_FAIL_TIMEOVER = 2;
	public const int QUEST_END_FAIL_INVALIDSHRINE = 3;
	public const int QUEST_END_FAIL_DUPLICATEHERO = 4;
	public const int QUEST_END_FAIL_RECEVEDSHRINE = 5;
	public const int QUEST_END_FAIL_LACKSTORAGE = 6;
    
	public int QuestResCode; // 의뢰 진행방식 결과 코드
	public long HiredLogID;
}

//////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 9.1.1) 이벤트 일지 리스트 조회
public class VisualNovelLogListCBData : CommonCBData
{
}
/// [C -> S] 9.1.6) 이벤트 상세 보기
public class VisualNovelSceneDataListCBData : CommonCBData
{
}
/// [C -> S] 9.1.14) 이벤트 보상 조회
public class VisualNovelSceneLogCBData : CommonCBData
{
	public const int SCENE_LOG_SUCCESS = 0;
	public const int SCENE_LOG_FAIL_EXIST = 1;
	public const int SCENE_LOG_FAIL_NOREWARDDATA = 2;

    public int SceneLogResCode;
	public long HiredLogID;
}

/// [C -> S] 다이아로 닉네임 변경
public class VNChangeNickNameCBData : CommonCBData
{
    public const int CHANGE_SUCCESS = 0;
	public const int CHANGE_FAIL_ALREADYEXIST = 1;
	public const int CHANGE_FAIL_INVALIDDATA = 2;
    public const int CHANGE_FAIL_INVALIDVN = 3;
	
	public int ChangeResCode; // 변경 결과 코드
}
/// [C -> S] 다이아로 영지명 변경
public class VNChangeTerrNameCBData : CommonCBData
{
    public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDDATA = 1;
    public const int CHANGE_FAIL_INVALIDVN = 2;
	
	public int ChangeResCode; // 변경 결과 코드
}
/////////////////////////////////////////////////////////////////////////////////////////////
// 상점
/// [C -> S] ) 일회성 상품 구매
public class BuyShopItemCBData : CommonCBData
{
    public const int BUY_SUCCESS = 0;
    public const int BUY_FAIL_INVALID = 1;
    public const int BUY_FAIL_PAYMENT = 2;
    public const int BUY_FAIL_SHIELD = 3;
	/// <summary>
	/// Codes 4 to 6 name an invalid input instead of using the BUY_FAIL_ prefix. They are still
	/// failures, because only 0 is success.
	/// </summary>
	public const int BUY_INVALID_TERRNAME = 4;
	public const int BUY_INVALID_INPUT = 5;
	public const int BUY_INVALID_NICKNAME = 6;
	public const int BUY_FAIL_OVER = 7;
	public const int BUY_FAIL_BEGINNER = 8;
    public const int BUY_FAIL_PREMIUMQUEST = 9;
    /// <summary>
    /// In this class RESTRICTSHIELD is 10. In the package and hero-draw results it is 5, so never
    /// compare a result code against another class's constant.
    /// </summary>
    public const int BUY_FAIL_RESTRICTSHIELD = 10;

	public int BuyItemResCode;
	/// <summary>
	/// A free-form string returned with the purchase. It is likely empty or null when the result is
	/// not BUY_SUCCESS.
	/// </summary>
	public string StringValue;
	public TerritoryData.ItemUsingData ItemUsingData;
    public UserQuestData userQuestData;
}

/// [C -> S] ) 일회성 상품 구매 - 목록 연속구매
public class BuyShopItemListCBData : CommonCBData
{
	public const int BUY_SUCCESS = 0;
	public const int BUY_FAIL_INVALID = 1;
	public const int BUY_FAIL_PAYMENT = 2;

	public int BuyItemResCode;
}

/// [C -> S] ) 일회성 상품 구매 - 패키지
public class BuyShopItemPackageCBData : CommonCBData
{
	public const int BUY_SUCCESS = 0;
	public const int BUY_FAIL_INVALID = 1;
	public const int BUY_FAIL_PAYMENT = 2;
	public const int BUY_FAIL_SHIELD = 3;
	public const int BUY_FAIL_ALREADY = 4;
    /// <summary>
    /// The value 5 here differs from BuyShopItemCBData.BUY_FAIL_RESTRICTSHIELD, which is 10.
    /// </summary>
    public const int BUY_FAIL_RESTRICTSHIELD = 5;

	public int BuyItemResCode;
    /// <summary>
    /// The item IDs bought in the package. This may be null when the purchase fails.
    /// </summary>
    public List<int> BuyItemList;
}

/// [C -> S] ) 일회성 상품 구매 - 영웅 뽑기
public class BuyShopItemHeroCBData : CommonCBData
{
	public const int BUY_SUCCESS = 0;
	public const int BUY_FAIL_INVALID = 1;
	public const int BUY_FAIL_PAYMENT = 2;
	public const int BUY_FAIL_SHIELD = 3;
	public const int BUY_FAIL_ALREADY = 4;
    public const int BUY_FAIL_RESTRICTSHIELD = 5;

    public int BuyItemResCode;
    /// <summary>
    /// Stays -1 unless a drawn hero is set. Check it against -1 before looking up the hero.
    /// </summary>
    public int HeroID = -1;
	public ShopItemData ShopItemData;
	public TerritoryData.ItemUsingData ItemUsingData;
    public UserQuestData userQuestData;
}

//////////////////////////////////////////////////////////////////////////////////////////////////
// 인앱처리 구현
/// [Game Client <-> In App Server] 인앱 결제 정보 조회
public class InAppPayloadCBData : CommonCBData
{
	public string Payload;
	/// <summary>
	/// A diamond count that is only meaningful together with IsBuyItem. The server decides which of
	/// the two applies.
	/// </summary>
	public int BuyDiamondCount;
	public bool IsBuyItem;
}

/// [Game Client <-> In App Server] 구글 결제
public class BuyGoogleInAppItemCBData : CommonCBData
{
	public const int BUY_SUCCESS = 0;
	public const int BUY_FAIL_ALREADY = 1;
	public const int BUY_FAIL_INVALID = 2;
	public const int BUY_FAIL_SERVER_ERROR = 3;
    /// <summary>
    /// Only the Google result has subscription codes 4 and 5. The other store results end at
    /// SERVER_ERROR, which is 3.
    /// </summary>
    public const int BUY_FAIL_SUB_EXPIRE = 4;
    public const int BUY_FAIL_SUB_ALREADY = 5;

	public int BuyItemResCode;
	/// <summary>
	/// A Prime31 purchase object, kept so the server can validate the purchase.
	/// </summary>
	public Prime31.GooglePurchase PurchaseData;
}

/// [Game Client <-> In App Server] 페북 결제
public class BuyFacebookInAppItemCBData : CommonCBData
{
	public const int BUY_SUCCESS = 0;
	public const int BUY_FAIL_ALREADY = 1;
	public const int BUY_FAIL_INVALID = 2;
	public const int BUY_FAIL_SERVER_ERROR = 3;

	public int BuyItemResCode;
	public FBIapData.IPurchaseData PurchaseData;
}

/// [Game Client <-> In App Server] 원 스토어 결제
public class BuyOneInAppItemCBData : CommonCBData
{
    public const int BUY_SUCCESS = 0;
    public const int BUY_FAIL_ALREADY = 1;
    public const int BUY_FAIL_INVALID = 2;
    public const int BUY_FAIL_SERVER_ERROR = 3;

    public int BuyItemResCode;
    public string ProductId;
}

/// [Game Client <-> In App Server] 애플 결제
public class BuyAppleInAppItemCBData : CommonCBData
{
	public const int BUY_SUCCESS = 0;
	public const int BUY_FAIL_ALREADY = 1;
	public const int BUY_FAIL_INVALID = 2;
	public const int BUY_FAIL_SERVER_ERROR = 3;

	public int BuyItemResCode;
	/// <summary>
	/// A Prime31 StoreKit transaction that the server validates.
	/// </summary>
	public Prime31.StoreKitTransaction TransactionData;
}

/// [Game Client <-> In App Server] 아마존 결제
public class BuyAmazonInAppItemCBData : CommonCBData
{
    public const int BUY_SUCCESS = 0;
    public const int BUY_FAIL_ALREADY = 1;
    public const int BUY_FAIL_INVALID = 2;
    public const int BUY_FAIL_SERVER_ERROR = 3;

    public int BuyItemResCode;
    public AmazonIapData PurchaseData;
}

/// [Game Client <-> In App Server] 아이템으로 닉네임 변경 (구글/애플 결제)
public class ChangeNickNameByItemCBData : CommonCBData
{
	public const int CHANGE_SUCCESS = 0;
	public const int CHANGE_FAIL_INVALIDDATA = 1;
	/// <summary>
	/// ALREADYEXIST is 2 here, but 1 in VNChangeNickNameCBData. The two sets of codes are not
	/// interchangeable.
	/// </summary>
	public const int CHANGE_FAIL_ALREADYEXIST = 2;
    public const int CHANGE_FAIL_ITEMCOUNT = 3;
	
	public int ChangeResCode; // 변경 결과 코드
}

/// [Game Client <-> In App Server] 아이템으로 영지명 변경 (구글/애플 결제)
public class ChangeTerrNameByItemCBData : CommonCBData
{
	public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDDATA = 1;
    public const int CHANGE_FAIL_ITEMCOUNT = 2;
	
	public int ChangeResCode; // 변경 결과 코드
}

/////////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 영웅 커멘트 리스트
public class HeroCommentListCBData : CommonCBData
{
    /// <summary>
    /// The page count is CountPerPage divided into CommentCount and rounded up. For example, 45
    /// comments at 10 per page gives 5 pages. CountPerPage must be nonzero before dividing.
    /// </summary>
    public int CountPerPage;
    public long CommentCount;
}
/// [C -> S] 영웅 커멘트
public class HeroCommentCBData : CommonCBData
{
	public const int COMMENT_SUCCESS = 0;
	public const int COMMENT_FAIL_INVALIDDATA = 1;

    public int CommentResCode;
}
/// [C -> S] 영웅 커멘트 삭제
public class HeroCommentDeleteCBData : CommonCBData
{
	public const int DELETE_SUCCESS = 0;
	public const int DELETE_FAIL_INVALIDDATA = 1;

    public int DeleteResCode;
}
/// [C -> S] 영웅 커멘트 따봉
public class HeroCommentActionCBData : CommonCBData
{
	public const int ACTION_SUCCESS = 0;
	public const int ACTION_FAIL_INVALIDDATA = 1;
	public const int ACTION_FAIL_ALREADY = 2;
	public const int ACTION_FAIL_MYSELF = 3;

    public int ActionResCode;
}

/////////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 랭킹 리스트
public class UserRankingListCBData : CommonCBData
{
    public int CountPerPage;
    /// <summary>
    /// A long total that is paged in the same way. For example, 101 entries at 20 per page gives 6
    /// pages.
    /// </summary>
    public long TotalRankingCount;
}

//////////////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 페북 로그인
public class FBLoginCBData : CommonCBData
{    
}

/// [C -> S] 페북 초대하기 (초대 완료 후 콜백, 방식 변경되어 더 이상 사용하지 않음)
public class FBInviteFriendsCBData : CommonCBData
{
    public const int INVITE_SUCCESS = 0;
    public const int INVITE_FAIL_DAILYCOUNT = 1;
    public const int INVITE_FAIL_NOT_LOGIN = 2;

    public int InviteResCode;
}

//페북 초대 목록 구하기
public class FBInvitationListCBData : CommonCBData
{

}
//페북 자랑하기 보상 수령
public class FBBoastRewardReceiveCBData : CommonCBData
{
	public const int RECEIVE_SUCCESS = 0;
	public const int RECEIVE_FAIL_INVALID = 1;
	public const int RECEIVE_FAIL_ALREADY = 2;
	
	public int ReceiveResCode; // 수령 결과 코드
}
//////////////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 카카오톡 초대하기
public class KakaoInvitationListCBData : CommonCBData
{
	public const int INVITE_SUCCESS = 0;
	public const int INVITE_FAIL_DAILYCOUNT = 1;

	public int InviteResCode;
    /// <summary>
    /// The daily limit. KakaoInvitationDayCount counts up toward it, and KakaoInvitationTotalCount
    /// is a lifetime total.
    /// </summary>
    public int KakaoInvitionDailyLimitCount; // 일일 제한 수
	public int KakaoInvitationDayCount; // 현재 일일 초대 수
	public int KakaoInvitationTotalCount; // 총 초대 수
	public KakaoConst.TalkOS KakaoSupportOS;

    /// <summary>
    /// Friends in today's list who must be removed before the list is shown. This may be null when
    /// InviteResCode fails.
    /// </summary>
    public List<string> KakaoInviteBlockList; // 금일 친구목록에 들어갔지만 제외해야 하는 유저들
    public List<string> KakaoInvitedFriendList; // 초대받은 친구 목록
}

///  [C -> S] 카카오톡 초대 수락 보상 수령 알림
public class KakaoInviteFriendsCBData : CommonCBData
{
	public const int INVITE_SUCCESS = 0;
	public const int INVITE_FAIL_DAILYCOUNT = 1;
	
	/// <summary>
	/// The gift constants apply to GiftResCode, not to InviteResCode. The value 0 means "no gift"
	/// here, not success.
	/// </summary>
	public const int INVITE_GIFT_EMPTY = 0; // 선물 없음
	public const int INVITE_GIFT_RECEIVE = 1; // 선물 받음

	public int InviteResCode; // 초대 이벤트 결과 코드
	public int GiftResCode; // 선물 수령 결과 코드
	public int KakaoInvitationTotalCount;
}

//////////////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 광고 보상 정보 얻기
public class AdvertisementRewardInfoCBData : CommonCBData
{
	public const int REWARD_SUCCESS = 0;
	/// <summary>
	/// A cooldown is the only failure reason this result reports.
	/// </summary>
	public const int REWARD_FAIL_COOLTIME = 1;

    public int RewardResCode;
}
/// [C -> S] 광고 보상 수령
public class AdvertisementRewardReceiveCBData : CommonCBData
{
	public const int RECEIVE_SUCCESS = 0;
	public const int RECEIVE_FAIL_INVALID = 1;
   
    public int ReceiveResCode;
}
//////////////////////////////////////////////////////////////////////////////////////////////////
/// [C -> S] 메세지 개수 조회
public class MessageCountCBData : CommonCBData
{    
}

/// [C -> S] 메세지 리스트 조회
public class MessageListCBData : CommonCBData
{
    public int CountPerPage;
    /// <summary>
    /// Paged using CountPerPage in the same way as the other list results. It is a long so it can
    /// hold large totals.
    /// </summary>
    public long TotalMessageCount;
}

/// [C -> S] 메세지 읽기
public class MessageDetailInfoCBData : CommonCBData
{
}

/// [C -> S] 메세지 선물 수령
public class MessageGiftCBData : CommonCBData
{
	public const int GIFT_SUCCESS = 0;
	public const int GIFT_FAIL_ALREADY = 1;
	public const int GIFT_FAIL_INVALID = 2;
	public const int GIFT_FAIL_INVALIDSHRINE = 3;
	public const int GIFT_FAIL_DUPLICATEHERO = 4;
	public const int GIFT_FAIL_RECEVEDSHRINE = 5;
	public const int GIFT_FAIL_LACKSTORAGE = 6;
    public const int GIFT_FAIL_UNABLEHIREHERO = 7;

	public int GiftResCode;
	/// <summary>
	/// Only set when GiftResCode is GIFT_SUCCESS. Several failure codes match those in
	/// QuestProgressEndCBData, but the numbers differ.
	/// </summary>
	public long HiredLogID;
}

/// [C -> S] 메세지 선물 재배포
public class MessageGiftResellCBData : CommonCBData
{
	public const int RESELL_SUCCESS = 0;
	public const int RESELL_FAIL_NOREWARD = 1;
	public const int RESELL_FAIL_ALREADY = 2;
	public const int RESELL_FAIL_CANTSELL = 3;
	
	public int ResellResCode; // 재배포 결과 코드
}

/// [C -> S] 메세지 전투보고 읽기
public class MessageBattleLogInfoCBData : CommonCBData
{
}

/// [C -> S] 메세지 보내기
public class MessageSendCBData : CommonCBData
{
	public const int SEND_SUCCESS = 0;
	public const int SEND_FAIL_INVALID_NICKNAME = 1;
	public const int SEND_FAIL_INVALID_CONTENTS = 2;

    public int SendResCode;
}

/// [C -> S] 메세지 삭제하기
public class MessageDeleteCBData : CommonCBData
{
	public const int DELETE_SUCCESS = 0;
	public const int DELETE_FAIL_INVALID = 1;

    public int DeleteResCode;
}

/// [C -> S] 보관 메세지 리스트 조회
public class MessageKeepListCBData : CommonCBData
{
}

/// [C -> S] 메세지 보관하기
public class MessageKeepCBData : CommonCBData
{
	public const int KEEP_SUCCESS = 0;
	/// <summary>
	/// A limit on the number of kept messages, checked before KEEP_FAIL_INVALID.
	/// </summary>
	public const int KEEP_FAIL_MAXCOUNT = 1;
	public const int KEEP_FAIL_INVALID = 2;
	
	public int KeepResCode;	
}

/// [C -> S] 메세지 전달하기
public class MessageForwardingCBData : CommonCBData
{
	public const int FORWARD_SUCCESS = 0;
    public const int FORWARD_FAIL_INVALID_TARGET = 1;
    public const int FORWARD_FAIL_INVALID_MESSAGE = 2;
    public const int FORWARD_FAIL_UNABLE = 3;

    public int ForwardingResCode;
}
///////////////////////////////////////////////////////////////////
/// [C -> S] 길드 리스트
public class GuildListCBData : CommonCBData
{
    public int CountPerPage;
    /// <summary>
    /// A long total for paging the guild list by CountPerPage.
    /// </summary>
    public long GuildCount;
}


/// [C -> S] 내 길드 정보 조회
public class MyGuildInfoCBData : CommonCBData
{
}

/// [C -> S] 길드 검색
public class GuildSearchListCBData : CommonCBData
{
}
