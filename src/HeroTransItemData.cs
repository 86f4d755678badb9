/// <summary>
/// An item waiting to be moved between heroes (the treasure swap of TerritoryData).
/// </summary>
public class HeroTransItemData
{
	public long			HiredID			{ get; set; }
	public int			SlotID			{ get; set; }
	public long			ItemGainedID	{ get; set; }
}
