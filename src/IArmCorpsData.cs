/// <summary>
/// Troop counts by arm unit type, as a territory and a corps hold them.
/// </summary>
public interface IArmCorpsData
{
	long GetArmUnitCount(int unitType);
	void AddArmUnitCount(int unitType, long count);
}
