/*
 * Defines the result objects for family requests, each derived from CommonCBData. The list results
 * carry paging totals. Each action result pairs its own const code table with an int field that
 * starts at that table's success value 0.
 */
using UnityEngine;
using PROTOCOL.GAME;

public class FamilyListCBData : CommonCBData
{
	/// <summary>
	/// CountPerPage is int while FamilyCount is long, so arithmetic combining them is done in long.
	/// </summary>
	public int CountPerPage = 0;
	public long FamilyCount = 0;
}

public class FamilyMgrListCBData : CommonCBData
{
	public int CountPerPage = 0;
	public long FamilyCount = 0;
}

public class FamilyMgrReqListCBData : CommonCBData
{
	public int CountPerPage = 0;
	/// <summary>
	/// The manager request list counts requests rather than families, still as a long.
	/// </summary>
	public long FamilyRequestCount = 0;
}

public class FamilyRequestCBData : CommonCBData
{
	public const int REQ_SUCCESS = 0;

	/// <summary>
	/// Failure codes run from 1 to 5, with 0 reserved for success.
	/// </summary>
	public const int REQ_FAIL_UNKNOW = 1;
	public const int REQ_FAIL_MAX = 2;
	public const int REQ_FAIL_ALREADY = 3;
	public const int REQ_FAIL_ALREADY_REQ = 4;
	public const int REQ_FAIL_ME = 5;

	/// <summary>
	/// Starts at REQ_SUCCESS, so the result reads as success unless a failure code is assigned.
	/// </summary>
	public int RequestResCode = REQ_SUCCESS;
}

public class FamilyApproveCBData : CommonCBData
{
	public const int APPROVE_SUCCESS = 0;

	public const int APPROVE_FAIL_NODATA = 1;

	public int ApproveResCode = APPROVE_SUCCESS;
}

public class FamilyRefuseCBData : CommonCBData
{
	public const int REFUSE_SUCCESS = 0;

	public const int REFUSE_FAIL_NODATA = 1;

	public int RefuseResCode = REFUSE_SUCCESS;
}

public class FamilyDeleteCBData : CommonCBData
{
	public const int DELETE_SUCCESS = 0;

	public const int DELETE_FAIL_NODATA = 1;

	public int DeleteResCode = DELETE_SUCCESS;
}

public class FamilyBonusDiaReceiveCBData : CommonCBData
{
	public const int RECEIVE_SUCCESS = 0;

	public const int RECEIVE_FAIL_NODATA = 1;

	public int ReceiveResCode = RECEIVE_SUCCESS;
	/// <summary>
	/// BonusDiaCount starts at 0, separate from ReceiveResCode, so a failed receive leaves it at 0
	/// unless set.
	/// </summary>
	public int BonusDiaCount = 0;
}

public class FamilyRequestCancelCBData : CommonCBData
{
	public const int CANCEL_SUCCESS = 0;
	
	/// <summary>
	/// Only one failure value exists, so any nonzero CancelResCode other than 1 matches no constant
	/// here.
	/// </summary>
	public const int CANCEL_FAIL_NODATA = 1;

	public int CancelResCode = CANCEL_SUCCESS;
}

public class FamilyMessageSendCBData : CommonCBData
{
	public const int SEND_SUCCESS = 0;

	/// <summary>
	/// SendResCode uses 1 for an invalid family and 2 for invalid data.
	/// </summary>
	public const int SEND_FAIL_INVALIDFAMILY = 1;
	public const int SEND_FAIL_INVALIDDATA = 2;

	public int SendResCode = SEND_SUCCESS;
}
