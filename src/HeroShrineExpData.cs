using System;

/// <summary>
/// A hero of the territory away on a shrine exploration, until the exploration time is up.
/// </summary>
public class HeroShrineExpData
{
	public long		HiredID			{ get; set; }
	public long		ExplorationID	{ get; set; }
	public DateTime	ExpStartTime	{ get; set; }
	// Seconds.
	public long		ExpDurationTime	{ get; set; }
}
