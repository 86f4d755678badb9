/// <summary>
/// One entry of the store, equip and inventory lists sent with HeroItemTransfer.
/// </summary>
public class HeroTransItemInfoData
{
	public long		ItemGainedID	{ get; set; }
	public int		SlotID			{ get; set; }
}
