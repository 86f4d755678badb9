// Stand-in for the game server's chat requests (not rebuilt): the seed's users.
using System.Collections.Generic;

public partial class GameServer
{
	/// <summary>
	/// The seed user of that nickname beside the header, or InfoResCode USER_NOT_EXIST.
	/// </summary>
	[Protocol(2302)]
	private void ChatUserInfo(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		reply["InfoResCode"] = ChatUserInfoCBData.USER_NOT_EXIST;
		foreach (Dictionary<string, object> user in (List<object>)State["Users"])
		{
			if ((string)user["UserNickName"] != JsonUtil.GetStringValue(request, "NickName")) continue;
			AddEntry(reply, user);
			reply["InfoResCode"] = ChatUserInfoCBData.USER_INFO_SUCCESS;
		}
	}
}
