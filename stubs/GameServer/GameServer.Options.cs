// Stand-in for the game server's game-ID requests of the options screen (not rebuilt): make, change and delete.
using System;
using System.Collections.Generic;

public partial class GameServer
{
	[Protocol(1007)]	// DeleteUser
	private void DeleteUser(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Player["Deleted"] = true;
	}

	/// <summary>
	/// The game ID's password and email; a game ID changes once in 7 days.
	/// </summary>
	[Protocol(1009)]	// ChangeGameIDInfo
	private void ChangeGameIDInfo(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		object changed;
		if (Player.TryGetValue("GameIDChangeTime", out changed) && Now < (DateTime)changed + TimeSpan.FromDays(7))
		{
			Fail(reply, ResError.NOT_DEFINED, "A game ID can change once in 7 days.");
			return;
		}
		Player["Password"] = request["Password"];
		Player["Email"] = request["Email"];
		Player["GameIDChangeTime"] = Now;
	}

	[Protocol(1010)]	// CreateAccountID
	private void CreateAccountID(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Player["GameID"] = request["ID"];
		Player["Password"] = request["Token"];
	}
}
