/// <summary>
/// A hero skill slot that has been unlocked and is waiting to be shown to the player.
/// </summary>
public class HeroSkillNotifyData
{
	public long		HiredID		{ get; set; }
	public int		SlotID		{ get; set; }
}
