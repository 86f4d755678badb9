using System;

/// <summary>
/// An exploration of the territory's shrine: its tier, its status and when it started.
/// </summary>
public class ShrineExplorationInfoData
{
	public long							ExplorationID		{ get; set; }
	public DateTime						StartTime			{ get; set; }
	// Seconds.
	public long							DurationTime		{ get; set; }
}
