/// <summary>
/// A hero of the territory dispatched (assigned) to another land.
/// </summary>
public class DispatchHeroData
{
	public long		DispatchID		{ get; set; }
	public long		HiredID			{ get; set; }
	public long		TerritoryID		{ get; set; }
}
