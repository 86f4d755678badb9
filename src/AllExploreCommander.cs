using System;
using System.Collections.Generic;

//=====================================================================================================================
// The hero last sent on an all-territory exploration, per territory; kept in the config prefs.
//=====================================================================================================================
[Serializable]
public class AllExploreCommander
{
	private Dictionary<long, long>		m_HiredIDDict		= new Dictionary<long, long>();		// territory id -> hired id

	public void SaveAllExplorerCommander(long territoryID, long hiredID)
	{
		m_HiredIDDict[territoryID]						= hiredID;
	}
	/// <summary>
	/// -1 when nothing was saved for the territory.
	/// </summary>
	public long LoadAllExPloreCommander(long territoryID)
	{
		long hiredID									= 0;
		return m_HiredIDDict.TryGetValue(territoryID, out hiredID) ? hiredID : -1;
	}
}
