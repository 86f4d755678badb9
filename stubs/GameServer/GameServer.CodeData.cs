// Stand-in for the game server's code data requests (not rebuilt): the seed's tables.
using System.Collections.Generic;

public partial class GameServer
{
	/// <summary>
	/// The reply is the seed's table of that protocol id (CodeData, in the JStruct shape) beside the
	/// header.
	/// </summary>
	[Protocol(1101)]	// BuildingCodeData
	[Protocol(1102)]	// HeroUnitCodeData
	[Protocol(1103)]	// ArmUnitCodeData
	[Protocol(1104)]	// TechCodeData
	[Protocol(1105)]	// VisualNovelCodeData
	[Protocol(1106)]	// QuestCodeData
	[Protocol(1107)]	// ShopItemCodeData
	[Protocol(1108)]	// BundleInfoCodeData
	[Protocol(1109)]	// ManageInfoCodeData
	[Protocol(1110)]	// VIPInfoCodeData
	[Protocol(1111)]	// GuildCodeData
	[Protocol(1112)]	// FormatCodeData
	[Protocol(1113)]	// EventCodeData
	private void CodeData(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		AddEntry(reply, Dict(Dict(State["CodeData"])[JsonUtil.GetStringValue(request, Project.Network.Http.ProtocolBase.PROTOCOLID_KEYSTRING)]));
	}
}
