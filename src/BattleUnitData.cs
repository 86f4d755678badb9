using System.Collections.Generic;

/// <summary>
/// One entry of a side's line-up in a battle log: a troop of one arm unit type, or a hero
/// (HeroID other than -1).
/// </summary>
public class BattleUnitData
{
	public BattleUnitData(Dictionary<string, object> dataDict)
	{
		ArmUnitType		= JsonUtil.GetIntValue(dataDict, "ArmUnitType", -1);
		ArmSectionType	= (GLEnum.ArmSectionType)JsonUtil.GetIntValue(dataDict, "ArmSectionType", -1);
		UnitCount		= JsonUtil.GetLongValue(dataDict, "UnitCount");
		HeroID			= JsonUtil.GetIntValue(dataDict, "HeroID", -1);
	}

	public int						ArmUnitType		{ get; private set; }
	public GLEnum.ArmSectionType	ArmSectionType	{ get; private set; }
	// The replay lowers it as the unit takes losses.
	public long						UnitCount		{ get; set; }
	public int						HeroID			{ get; private set; }

	public bool IsExistHero(int heroID)
	{
		return HeroID != -1 && HeroID == heroID;
	}
}
