/*
 * Defines the result objects for chat requests, each derived from CommonCBData. Each numeric
 * outcome is a public const, and its result field starts at the success value 0.
 */
using PROTOCOL.GAME;
using UnityEngine;

public class ChatMessageListCBData : CommonCBData
{
}

public class ChatSendMessageCBData : CommonCBData
{
	/// <summary>
	/// SendResCode compares against these values, where 0 is success and 1 or 2 is a failure.
	/// </summary>
	public const int CHATTING_SEND_SUCCESS				= 0;
	public const int CHATTING_NOT_EXIST_PRIVATE_TARGET	= 1;
	public const int CHATTING_INVALID_MESSAGE			= 2;
	
	public int SendResCode
		= CHATTING_SEND_SUCCESS;
}

public class ChatUserInfoCBData : CommonCBData
{
	public const int USER_INFO_SUCCESS	= 0;
	public const int USER_NOT_EXIST		= 1;

	public int InfoResCode
		= USER_INFO_SUCCESS;

	/// <summary>
	/// Starts null and stays null unless a caller assigns user data, so read it only after checking
	/// InfoResCode.
	/// </summary>
	public ChattingUserData chattingUserData = null;
}

public class ChatUserBlockCBData : CommonCBData
{
	public const int BLOCK_SUCCESS				= 0;
	public const int BLOCK_FAIL_NOT_EXIST_USER	= 1;
	public const int BLOCK_FAIL_ALREADY_BLOCKED	= 2;
	public const int BLOCK_FAIL_MYSELF			= 3;

	public int BlockResCode
		= BLOCK_SUCCESS;
}

public class ChatUserBlockCancelCBData : CommonCBData
{
}

public class ChatConfigDataCBData : CommonCBData
{
	/// <summary>
	/// This class defines availability values 0 and 1 but no field of its own to hold them.
	/// </summary>
	public const int CHATTING_UNAVAILABLE	= 0;
	public const int CHATTING_AVAILABLE		= 1;
}
