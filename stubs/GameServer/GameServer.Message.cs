// Stand-in for the game server's message requests (not rebuilt): the seed player's battle logs.
using System.Collections.Generic;

public partial class GameServer
{
	/// <summary>
	/// The reply is the player's battle log of that LogID beside the header.
	/// </summary>
	[Protocol(1955)]
	private void MessageBattleLogInfo(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Dictionary<string, object> log = EntryOf(Player["BattleLogList"], "LogID", JsonUtil.GetLongValue(request, "LogID"));
		if (log == null)
		{
			Fail(reply, ResError.NOT_DEFINED, "No such battle log.");
			return;
		}
		AddEntry(reply, log);
	}
}
