//=====================================================================================================================
// Kingdom action (attack, scouting, exploration, ...) data.
//=====================================================================================================================
public class KingdomActionData
{
	//=================================================================================================================
	// What KingdomActionStart sends: the action, the territory it leaves from, the hero and the target land
	//=================================================================================================================
	public class ReqData
	{
		public GLEnum.KingdomActionType		ActionType		= GLEnum.KingdomActionType.None;
		public long							TerritoryID;
		public long							HeroHiredID;
	}
}
