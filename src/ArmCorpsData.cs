using System.Collections.Generic;

/// <summary>
/// A set of troops: count by arm unit type.
/// </summary>
public class ArmCorpsData : IArmCorpsData
{
	private Dictionary<int, long> m_ArmUnitCountDict = new Dictionary<int, long>();

	// 0 for a type not held.
	public long GetArmUnitCount(int unitType)
	{
		long count = 0L;
		m_ArmUnitCountDict.TryGetValue(unitType, out count);
		return count;
	}

	// A negative count removes troops.
	public void AddArmUnitCount(int unitType, long count)
	{
		m_ArmUnitCountDict[unitType] = GetArmUnitCount(unitType) + count;
	}
}
