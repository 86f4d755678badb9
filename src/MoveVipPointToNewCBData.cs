/*
 * Carries the result of moving VIP points, as a code field and a nickname that starts null.
 */
using UnityEngine;

public class MoveVipPointToNewCBData : CommonCBData
{
	public const int MOVE_SUCCESS		= 0;
	public const int MOVE_FAIL_INVALID	= 1;
	public const int MOVE_FAIL_VIPZERO	= 2;
	public const int MOVE_FAIL_ALREADY	= 3;
	public const int MOVE_FAIL_NOUSER	= 4;
	public const int MOVE_FAIL_NOTARGET	= 5;
	public const int MOVE_FAIL_UPDATE	= 6;
	public const int MOVE_FAIL_LOGFAIL	= 7;
	public const int MOVE_FAIL_UNKNOWN	= 8;

	/// <summary>
	/// Starts at 0, which equals MOVE_SUCCESS, and failures are 1 to 8.
	/// </summary>
	public int VipResCode = 0;
	public string NickName = null;
}
