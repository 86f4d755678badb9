/*
 * Defines the result objects for guild operations, each derived from CommonCBData. List results
 * carry paging totals or a block list, and some results add no fields. Action results pair a
 * public const code table with an int field initialised to that table's success value 0. Codes are
 * numbered separately in each class, so one integer can name different outcomes in different
 * classes. A reader must compare a code only with the constants of the class it came from.
 */
using UnityEngine;
using System.Collections.Generic;
using PROTOCOL.GAME;

public class GuildMemberListCBData : CommonCBData
{
	/// <summary>
	/// Both counts here are int, while request and invitation counts below are long.
	/// </summary>
	public int CountPerPage = 0;
	public int MemberCount = 0;
}

public class GuildMemberMgrListCBData : CommonCBData
{
	public int CountPerPage = 0;
	public int MemberCount = 0;
}

public class GuildRequestListCBData : CommonCBData
{
	public int CountPerPage = 0;
	/// <summary>
	/// GuildRequestCount is long and CountPerPage is int, so expressions mixing them widen to long.
	/// </summary>
	public long GuildRequestCount = 0;
}

public class GuildInvitationListCBData : CommonCBData
{
	public int CountPerPage = 0;
	public long GuildInvitationCount = 0;
}

/// <summary>
/// These result types declare no members, so only what CommonCBData defines travels with them.
/// </summary>
public class GuildInfoCBData : CommonCBData
{
}

public class GuildBuildingListCBData : CommonCBData
{
}

public class GuildBlockUserListCBData : CommonCBData
{
	/// <summary>
	/// Starts null rather than as an empty list, so iterate it only after a null check.
	/// </summary>
	public List<GuildData.BlockUserData> BlockUserList = null;
}

public class GuildDiplomacyListCBData : CommonCBData
{
}

public class GuildDiplomacyReqListCBData : CommonCBData
{
}

public class GuildAllianceInfoCBData : CommonCBData
{
}

public class GuildTradeTaxListCBData : CommonCBData
{
}

public class GuildStartConstructionCBData : CommonCBData
{
	/// <summary>
	/// Codes for ConstResCode are 0 for success and 1 to 9 for failures. Here 3 is
	/// CONST_FAIL_RESOURCE, while in GuildImmediateConstCBData the same 3 is CONST_FAIL_DIAMOND.
	/// </summary>
	public const int CONST_SUCCESS = 0;

	public const int CONST_FAIL_EXISTGUILD = 1;
	public const int CONST_FAIL_AUTH = 2;
	public const int CONST_FAIL_RESOURCE = 3;
	public const int CONST_FAIL_REQUIRE = 4;
	public const int CONST_FAIL_LIMIT = 5;
	public const int CONST_FAIL_LIMITACTIVE = 6;
	public const int CONST_FAIL_LIMITSHRINE = 7;
	public const int CONST_FAIL_ALREADY = 8;
	public const int CONST_FAIL_MAXLEVEL = 9;

	/// <summary>
	/// Defaults to CONST_SUCCESS, so an unassigned result looks like success.
	/// </summary>
	public int ConstResCode = CONST_SUCCESS;
}

public class GuildImmediateConstCBData : CommonCBData
{
	/// <summary>
	/// This class reuses the names and values 0 to 2 from the start-construction table, but its
	/// table ends at 4 with different meanings for 3 and 4.
	/// </summary>
	public const int CONST_SUCCESS = 0;

	public const int CONST_FAIL_EXISTGUILD = 1;
	public const int CONST_FAIL_AUTH = 2;
	public const int CONST_FAIL_DIAMOND = 3;
	public const int CONST_FAIL_TARGET = 4;

	public int ConstResCode = CONST_SUCCESS;
}

public class GuildBuildingActivateCBData : CommonCBData
{
	/// <summary>
	/// ActivateResCode takes 0 for success or 1 to 5 for failure reasons.
	/// </summary>
	public const int ACTIVE_SUCCESS = 0;

	public const int ACTIVE_FAIL_GUILD = 1;
	public const int ACTIVE_FAIL_BUILDING = 2;
	public const int ACTIVE_FAIL_NOTCONSTRUCT = 3;
	public const int ACTIVE_FAIL_CONTRIBUTION = 4;
	public const int ACTIVE_FAIL_MAXLEVEL = 5;

	public int ActivateResCode = ACTIVE_SUCCESS;
}

public class GuildActiveBuildingResetCBData : CommonCBData
{
	/// <summary>
	/// ResetResCode takes 0 for success and 1 to 3 for failures, and 2 is the diamond failure.
	/// </summary>
	public const int RESET_SUCCESS = 0;

	public const int RESET_FAIL_GUILD = 1;
	public const int RESET_FAIL_DIAMOND = 2;
	public const int RESET_FAIL_TARGET = 3;

	public int ResetResCode = RESET_SUCCESS;
}

public class GuildShrinePeriodSetCBData : CommonCBData
{
	/// <summary>
	/// The shrine period table differs from the count-change table below. For example,
	/// CHANGE_FAIL_RESOURCE is 4 here but 3 there, and CHANGE_FAIL_LIMIT is 6 here but 4 there.
	/// </summary>
	public const int CHANGE_SUCCESS = 0;

	public const int CHANGE_FAIL_AUTH = 1;
	public const int CHANGE_FAIL_BUILDING = 2;
	public const int CHANGE_FAIL_ALREADY = 3;
	public const int CHANGE_FAIL_RESOURCE = 4;
	public const int CHANGE_FAIL_EXPIRED = 5;
	public const int CHANGE_FAIL_LIMIT = 6;

	public int ChangeResCode = CHANGE_SUCCESS;
}

public class GuildShrineCountChangeCBData : CommonCBData
{
	/// <summary>
	/// This table reaches only 4, and its CHANGE_FAIL_LIMIT shares the value 4 that means resource
	/// failure in GuildShrinePeriodSetCBData.
	/// </summary>
	public const int CHANGE_SUCCESS = 0;

	public const int CHANGE_FAIL_AUTH = 1;
	public const int CHANGE_FAIL_BUILDING = 2;
	public const int CHANGE_FAIL_RESOURCE = 3;
	public const int CHANGE_FAIL_LIMIT = 4;

	public int ChangeResCode = CHANGE_SUCCESS;
}

public class GuildShrineBuildingResetCBData : CommonCBData
{
	public const int RESET_SUCCESS = 0;

	/// <summary>
	/// Only two failure codes exist, 1 and 2.
	/// </summary>
	public const int RESET_FAIL_AUTH = 1;
	public const int RESET_FAIL_TARGET = 2;

	public int ResetResCode = RESET_SUCCESS;
}

public class GuildBankruptcyCBData : CommonCBData
{
	/// <summary>
	/// BankruptcyResCode runs from 0 for success to 4, where 4 is the guild diamond failure.
	/// </summary>
	public const int BANKRUPTCY_SUCCESS = 0;

	public const int BANKRUPTCY_FAIL_INVALIDGUILD = 1;
	public const int BANKRUPTCY_FAIL_TERM = 2;
	public const int BANKRUPTCY_FAIL_ALREADY = 3;
	public const int BANKRUPTCY_FAIL_GUILDDIA = 4;

	public int BankruptcyResCode = BANKRUPTCY_SUCCESS;
}

public class GuildChooseAllianceCBData : CommonCBData
{
	/// <summary>
	/// ChooseResCode uses 0 for success and 1 or 2 for the two failures.
	/// </summary>
	public const int CHOOSE_SUCCESS = 0;
	
	public const int CHOOSE_FAIL_INVALIDDATA = 1;
	public const int CHHOSE_FAIL_AUTHORIZED = 2;

	public int ChooseResCode = CHOOSE_SUCCESS;
}

public class GuildReceiveTradeTaxCBData : CommonCBData
{
	public const int RECV_SUCCESS = 0;
	
	public const int RECV_FAIL_AUTHORIZED = 1;
	public const int RECV_FAIL_INVALIDDATA = 2;

	public int ReceiveResCode = RECV_SUCCESS;
	/// <summary>
	/// TaxGoldCount is long and starts at 0, independent of ReceiveResCode.
	/// </summary>
	public long TaxGoldCount = 0;
}

public class CreateGuildCBData : CommonCBData
{
	/// <summary>
	/// Failure codes run 1 to 7 and then jump to 99 for CREATE_FAIL_ABNORMAL, so a range check of 1
	/// to 7 misses that case.
	/// </summary>
	public const int CREATE_SUCCESS = 0;

	public const int CREATE_FAIL_INVALIDDATA = 1;
	public const int CREATE_FAIL_ALREADYEXIST = 2;
	public const int CREATE_FAIL_ALREADYREQUESTED = 3;
	public const int CREATE_FAIL_ALREADYJOINED = 4;
	public const int CREATE_FAIL_BANKRUPTCYUSER = 5;
	public const int CREATE_FAIL_INVALIDMARK = 6;
	public const int CREATE_FAIL_DIACOUNT = 7;
	public const int CREATE_FAIL_ABNORMAL = 99;

	public int CreateResCode = CREATE_SUCCESS;
}

public class GuildRequestJoinCBData : CommonCBData
{
	/// <summary>
	/// JoinResCode failures are 1 to 8, plus 99 for the abnormal case.
	/// </summary>
	public const int JOIN_SUCCESS = 0;

	public const int JOIN_FAIL_NOTEXIST = 1;
	public const int JOIN_FAIL_MEMBERCOUNT = 2;
	public const int JOIN_FAIL_ALREADYREQUESTED = 3;
	public const int JOIN_FAIL_ALREADYJOINED = 4;
	public const int JOIN_FAIL_NOJOIN = 5;
	public const int JOIN_FAIL_INVITE = 6;
	public const int JOIN_FAIL_BANKRUPTCYGUILD = 7;
	public const int JOIN_FAIL_BANKRUPTCYUSER = 8;
	public const int JOIN_FAIL_ABNORMAL = 99;

	public int JoinResCode = JOIN_SUCCESS;
}

public class GuildCancelJoinCBData : CommonCBData
{
	public const int CANCEL_SUCCESS = 0;

	public const int CANCEL_FAIL_INVALIDDATA = 1;

	public int CancelResCode = CANCEL_SUCCESS;
}

public class GuildJoinApproveCBData : CommonCBData
{
	/// <summary>
	/// ApproveResCode failures are 1 to 3, plus 99 for the abnormal case.
	/// </summary>
	public const int APPROVE_SUCCESS = 0;

	public const int APPROVE_FAIL_INVALIDDATA = 1;
	public const int APPROVE_FAIL_MEMBERCOUNT = 2;
	public const int APPROVE_FAIL_INVALIDGUILD = 3;
	public const int APPROVE_FAIL_ABNORMAL = 99;

	public int ApproveResCode = APPROVE_SUCCESS;
}

public class GuildJoinRefuseCBData : CommonCBData
{
	public const int REFUSE_SUCCESS = 0;

	public const int REFUSE_FAIL_INVALIDDATA = 1;
	public const int REFUSE_FAIL_INVALIDGUILD = 2;

	public int RefuseResCode = REFUSE_SUCCESS;
}

public class GuildLeaveCBData : CommonCBData
{
	public const int LEAVE_SUCCESS = 0;

	public const int LEAVE_FAIL_INVALIDDATA = 1;

	public int LeaveResCode = LEAVE_SUCCESS;
}

public class GuildForceLeaveCBData : CommonCBData
{
	public const int FORCE_SUCCESS = 0;

	public const int FORCE_FAIL_INVALIDDATA = 1;
	public const int FORCE_FAIL_INVALIDGUILD = 2;

	public int ForceResCode = FORCE_SUCCESS;
}

public class GuildMessageSendCBData : CommonCBData
{
	public const int SEND_SUCCESS = 0;

	public const int SEND_FAIL_INVALIDGUILD = 1;
	public const int SEND_FAIL_INVALIDDATA = 2;

	public int SendResCode = SEND_SUCCESS;
}

public class GuildChangeDescCBData : CommonCBData
{
	public const int CHANGE_SUCCESS = 0;

	public const int CHANGE_FAIL_INVALIDGUILD = 1;
	public const int CHANGE_FAIL_INVALIDDATA = 2;

	public int ChangeResCode = CHANGE_SUCCESS;
	/// <summary>
	/// Description starts null, so read it only after checking ChangeResCode and a null check.
	/// </summary>
	public string Description = null;
}

public class GuildChangeNoticeCBData : CommonCBData
{
	public const int CHANGE_SUCCESS = 0;

	public const int CHANGE_FAIL_INVALIDGUILD = 1;
	public const int CHANGE_FAIL_INVALIDDATA = 2;

	public int ChangeResCode = CHANGE_SUCCESS;
}

public class GuildMasterDelegateCBData : CommonCBData
{
	public const int DELEGATE_SUCCESS = 0;

	public const int DELEGATE_FAIL_INVALIDGUILD = 1;
	public const int DELEGATE_FAIL_INVALIDDATA = 2;

	public int DelegateResCode = DELEGATE_SUCCESS;
}

public class GuildResourceDonationCBData : CommonCBData
{
	public const int DONATION_SUCCESS = 0;

	public const int DONATION_FAIL_INVALIDDATA = 1;
	/// <summary>
	/// DonationResCode uses 2 for DONATION_FAIL_OVER and 3 for a resource failure.
	/// </summary>
	public const int DONATION_FAIL_OVER = 2;
	public const int DONATION_FAIL_RESOURCE = 3;

	public int DonationResCode = DONATION_SUCCESS;
}

public class GuildAuthorityResignCBData : CommonCBData
{
	public const int RESIGN_SUCCESS = 0;

	public const int RESIGN_FAIL_INVALIDDATA = 1;

	public int ResignResCode = RESIGN_SUCCESS;
}

public class GuildBuyMarkCBData : CommonCBData
{
	public const int BUY_SUCCESS = 0;

	public const int BUY_FAIL_INVALIDMARK = 1;
	public const int BUY_FAIL_INVALIDGUILD = 2;
	public const int BUY_FAIL_ALREADYMARK = 3;
	public const int BUY_FAIL_GUILDDIA = 4;

	public int BuyResCode = BUY_SUCCESS;
	/// <summary>
	/// GuildDiaCount is an int starting at 0. The mark-buy, mark-change and name-change results
	/// each declare their own copy.
	/// </summary>
	public int GuildDiaCount = 0;
}

public class GuildChangeMarkCBData : CommonCBData
{
	public const int CHANGE_SUCCESS = 0;

	public const int CHANGE_FAIL_INVALIDGUILD = 1;
	/// <summary>
	/// In this table 2 is CHANGE_FAIL_UNABLEMARK, while in GuildChangeNameCBData the same 2 is
	/// CHANGE_FAIL_INVALIDDATA.
	/// </summary>
	public const int CHANGE_FAIL_UNABLEMARK = 2;
	public const int CHANGE_FAIL_GUILDDIA = 3;

	public int ChangeResCode = CHANGE_SUCCESS;
	public int GuildDiaCount = 0;
}

public class GuildChangeNameCBData : CommonCBData
{
	public const int CHANGE_SUCCESS = 0;

	public const int CHANGE_FAIL_INVALIDGUILD = 1;
	public const int CHANGE_FAIL_INVALIDDATA = 2;
	public const int CHANGE_FAIL_ALREADYGUILD = 3;
	public const int CHANGE_FAIL_GUILDDIA = 4;

	public int ChangeResCode = CHANGE_SUCCESS;
	public int GuildDiaCount = 0;
}

public class GuildDeleteCBData : CommonCBData
{
	public const int DELETE_SUCCESS = 0;

	public const int DELETE_FAIL_INVALIDGUILD = 1;
	/// <summary>
	/// DeleteResCode 2 is DELETE_FAIL_MEMBER.
	/// </summary>
	public const int DELETE_FAIL_MEMBER = 2;

	public int DeleteResCode = DELETE_SUCCESS;
}

public class GuildAuthorityAppointCBData : CommonCBData
{
	public const int APPOINT_SUCCESS = 0;

	public const int APPOINT_FAIL_INVALIDDATA = 1;
	public const int APPOINT_FAIL_INVALIDGUILD = 2;
	public const int APPOINT_FAIL_INVALIDMEMBER = 3;

	public int AppointResCode = APPOINT_SUCCESS;
}

public class GuildChangeJoinCBData : CommonCBData
{
	public const int CHANGE_SUCCESS = 0;

	public const int CHANGE_FAIL_INVALIDGUILD = 1;

	public int ChangeResCode = CHANGE_SUCCESS;
}

public class GuildInviteMemberCBData : CommonCBData
{
	/// <summary>
	/// InviteResCode failures are 1 to 7, plus 99 for INVITE_FAIL_INVALID.
	/// </summary>
	public const int INVITE_SUCCESS = 0;

	public const int INVITE_FAIL_INVALIDUSER = 1;
	public const int INVITE_FAIL_INVALIDGUILD = 2;
	public const int INVITE_FAIL_ALREADYJOIN = 3;
	public const int INVITE_FAIL_ALREADYGUILD = 4;
	public const int INVITE_FAIL_ALREADYUSER = 5;
	public const int INVITE_FAIL_BANKRUPTCY = 6;
	public const int INVITE_FAIL_BANKRUPTCYUSER = 7;
	public const int INVITE_FAIL_INVALID = 99;

	public int InviteResCode = INVITE_SUCCESS;
}

public class GuildInviteCancelCBData : CommonCBData
{
	public const int CANCEL_SUCCESS = 0;

	/// <summary>
	/// CancelResCode compares against these INVITE_FAIL_ constants, where INVITE_FAIL_INVALID is 2.
	/// In GuildInviteMemberCBData the same name is 99.
	/// </summary>
	public const int INVITE_FAIL_INVALIDGUILD = 1;
	public const int INVITE_FAIL_INVALID = 2;

	public int CancelResCode = CANCEL_SUCCESS;
}

public class GuildInviteApproveCBData : CommonCBData
{
	/// <summary>
	/// ApproveResCode failures are 1 to 4, plus 99.
	/// </summary>
	public const int APPROVE_SUCCESS = 0;

	public const int APPROVE_FAIL_INVALIDUSER = 1;
	public const int APPROVE_FAIL_MEMBEROVER = 2;
	public const int APPROVE_FAIL_ALREADYREQGUILD = 3;
	public const int APPROVE_FAIL_ALREADYGUILD = 4;
	public const int APPROVE_FAIL_INVALID = 99;

	public int ApproveResCode = APPROVE_SUCCESS;
}

public class GuildInviteRefuseCBData : CommonCBData
{
	public const int REFUSE_SUCCESS = 0;

	public const int REFUSE_FAIL_INVITE = 1;

	public int RefuseResCode = REFUSE_SUCCESS;
}

public class GuildAuthorityDismissCBData : CommonCBData
{
	public const int DISMISS_SUCCESS = 0;

	public const int DISMISS_FAIL_INVALIDGUILD = 1;
	public const int DISMISS_FAIL_INVALIDMEMBER = 2;

	public int DismissResCode = DISMISS_SUCCESS;
}

public class GuildBlockUserCBData : CommonCBData
{
	/// <summary>
	/// BlockResCode failures are 1 to 6, plus 99 for BLOCK_FAIL_ABNORMAL.
	/// </summary>
	public const int BLOCK_SUCCESS = 0;

	public const int BLOCK_FAIL_INVALIDUSER = 1;
	public const int BLOCK_FAIL_AUTH = 2;
	public const int BLOCK_FAIL_LIMIT = 3;
	public const int BLOCK_FAIL_MEMBER = 4;
	public const int BLOCK_FAIL_ALREADY = 5;
	public const int BLOCK_FAIL_LACKDIA = 6;
	public const int BLOCK_FAIL_ABNORMAL = 99;

	public int BlockResCode = BLOCK_SUCCESS;
	public string BlockNickName = "";
}

public class GuildDeleteBlockUserCBData : CommonCBData
{
	public const int BLOCK_DELETE_SUCCESS = 0;

	public const int BLOCK_DELETE_FAIL_INVALID = 1;
	public const int BLOCK_DELETE_FAIL_AUTH = 2;

	public int DeleteResCode = BLOCK_DELETE_SUCCESS;
	/// <summary>
	/// DeleteUserID is a long starting at 0, set apart from DeleteResCode.
	/// </summary>
	public long DeleteUserID = 0;
}

public class GuildDiplomacyRequestCBData : CommonCBData
{
	/// <summary>
	/// RequestResCode failures run 1 to 9, with 0 for success.
	/// </summary>
	public const int REQUEST_SUCCESS = 0;

	public const int REQUEST_FAIL_INVALIDGUILD = 1;
	public const int REQUEST_FAIL_COOLDOWN = 2;
	public const int REQUEST_FAIL_AUTHORIZED = 3;
	public const int REQUEST_FAIL_ALREADY = 4;
	public const int REQUEST_FAIL_DONE = 5;
	public const int REQUEST_FAIL_OTHER_SLAVE = 6;
	public const int REQUEST_FAIL_SLAVE = 7;
	public const int REQUEST_FAIL_BANKRUPTCY = 8;
	public const int REQUEST_FAIL_MYGUILDBANKRUPTCY = 9;

	public int RequestResCode = REQUEST_SUCCESS;
}

public class GuildDiplomacyDeleteCBData : CommonCBData
{
	public const int DELETE_SUCCESS = 0;

	public const int DELETE_FAIL_INVALID = 1;
	public const int DELETE_FAIL_COOLDOWN = 2;
	public const int DELETE_FAIL_AUTHORIZED = 3;
	public const int DELETE_FAIL_CHOICE = 4;

	/// <summary>
	/// DeleteResCode takes 0 for success and 1 to 4 for failures.
	/// </summary>
	public int DeleteResCode = DELETE_SUCCESS;
}

public class GuildDiplomacyApproveCBData : CommonCBData
{
	public const int APPROVE_SUCCESS = 0;

	public const int APPROVE_FAIL_INVALID = 1;
	public const int APPROVE_FAIL_AUTHORIZED = 2;

	public int ApproveResCode = APPROVE_SUCCESS;
	/// <summary>
	/// ApproveFlag is a separate bool starting false, not derived from ApproveResCode.
	/// </summary>
	public bool ApproveFlag = false;
}
