using System.Collections.Generic;

/// <summary>
/// Troop counts summed by arm section (infantry, cavalry, ...).
/// </summary>
public class ArmUnitTypeData
{
	private Dictionary<GLEnum.ArmSectionType, long> m_ArmUnitCountDict = new Dictionary<GLEnum.ArmSectionType, long>();

	// 0 for a section with no troops.
	public long GetArmUnitCount(GLEnum.ArmSectionType section)
	{
		long count = 0L;
		m_ArmUnitCountDict.TryGetValue(section, out count);
		return count;
	}

	// A negative count removes troops; nothing stops the total going below zero.
	public void AddArmUnit(GLEnum.ArmSectionType section, long count)
	{
		m_ArmUnitCountDict[section] = GetArmUnitCount(section) + count;
	}
}
