// Stand-in for the game server's Facebook boast reward request (not rebuilt): the boasts of the seed's manage-info table.
using System.Collections.Generic;

public partial class GameServer
{
	/// <summary>
	/// A shared boast's reward, once: ReceiveResCode 0, 1 for an unknown boast, 2 when received before.
	/// </summary>
	[Protocol(1923)]
	private void FBBoastRewardReceive(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Dictionary<string, object> boast = EntryOf(Dict(Dict(State["CodeData"])["1109"])["FaceBookBoastList"], "FBBoastID", request["FbBoastID"]);
		List<object> received = (List<object>)Player["FBBoastReceivedList"];
		int resCode = boast == null ? FBBoastRewardReceiveCBData.RECEIVE_FAIL_INVALID
			: received.Contains(boast["FBBoastID"]) ? FBBoastRewardReceiveCBData.RECEIVE_FAIL_ALREADY : FBBoastRewardReceiveCBData.RECEIVE_SUCCESS;
		if (resCode == FBBoastRewardReceiveCBData.RECEIVE_SUCCESS)
		{
			received.Add(boast["FBBoastID"]);
			GrantReward(boast);
		}
		reply["ReceiveResCode"] = resCode;
	}
}
