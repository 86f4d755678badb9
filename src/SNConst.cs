/*
 * Makes sprite names by joining a fixed prefix with enum member names, so each sprite must be
 * named after the member, such as ArmMark_ followed by the section type.
 */
using UnityEngine;

/// <summary>
/// Sprite names of the shared atlases.
/// </summary>
public class SNConst
{
	public static string GetArmMarkSpriteName(GLEnum.ArmSectionType sectionType)
	{
		return "ArmMark_" + sectionType;
	}

	public static string GetBattleStrategyIconSpriteName(GLEnum.BattleStrategyType strategyType)
	{
		return "BattleStrategy_" + strategyType;
	}

	public static string GetBattleLandProfileSpriteName(GLEnum.KingdomLandType landType, GLEnum.BattleAttackFlag attackFlag)
	{
		return "BattleLand_" + landType + "_" + attackFlag;
	}
}
