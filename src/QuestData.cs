/*
 * Wraps one quest record from the code data and wraps each of its missions in a MissionData,
 * indexed by mission ID. The reward entries are converted to MissionRewardData once, in the
 * constructor. After that, every lookup reads those lists or the raw record.
 */
using System.Collections.Generic;

/// <summary>
/// Quest definition from the quest code data, with its missions.
/// </summary>
public class QuestData
{
	#region Nested
	public class MissionData
	{
		private JStruct.QuestCodeData.QuestData.MissionData	m_Data;
		private List<MissionRewardData>						m_RewardDataList;

		public MissionData(JStruct.QuestCodeData.QuestData.MissionData data)
		{
			m_Data				= data;
			m_RewardDataList	= new List<MissionRewardData>();
			// A null reward list leaves the list empty, so both reward checks below return false
			// instead of throwing.
			if (data.MissionRewardList != null)
			{
				foreach (JStruct.QuestCodeData.QuestData.MissionData.MissionReward reward in data.MissionRewardList)
					m_RewardDataList.Add(new MissionRewardData(reward));
			}
		}

		public int		MissionID		{ get { return m_Data.MissionID; } }
		public int		VisualNovelID	{ get { return m_Data.VisualNovelID; } }
		/// <summary>
		/// An ID of 0 or below counts as no story; for example, 0 gives false.
		/// </summary>
		public bool		HasVisualNovel	{ get { return m_Data.VisualNovelID > 0; } }
		// Seconds the mission runs once ordered; 0 for none.
		public int		ReqTime			{ get { return m_Data.ReqTime; } }
		public JStruct.QuestCodeData.QuestData.MissionData.EndCondition[] EndConditionList { get { return m_Data.EndConditionList; } }

		// The mission's own list, in server order; callers share it.
		public List<MissionRewardData> GetRewardDataList()	{ return m_RewardDataList; }

		/// <summary>
		/// The first matching condition returns true; a null list, or no match, gives false.
		/// </summary>
		public bool HasEndCondition(GLEnum.QuestEndType type)
		{
			if (m_Data.EndConditionList == null) return false;
			foreach (JStruct.QuestCodeData.QuestData.MissionData.EndCondition condition in m_Data.EndConditionList)
			{
				if (condition.ConditionType == type) return true;
			}
			return false;
		}

		// A diamond "reward" with a negative count costs diamonds.
		public bool HasConsumeDiamonReward()
		{
			// A positive diamond count is a plain reward and does not count here; for example, -50
			// gives true and 50 gives false.
			foreach (MissionRewardData reward in m_RewardDataList)
			{
				if (reward.RewardType == GLEnum.QuestRewardType.Diamond && reward.RewardCount < 0) return true;
			}
			return false;
		}

		// Rewards that add a hero to the territory.
		public bool HasHeroReward()
		{
			foreach (MissionRewardData reward in m_RewardDataList)
			{
				// Only these four card types count; any other type moves on to the next reward.
				switch (reward.RewardType)
				{
					case GLEnum.QuestRewardType.TakeHeroCard:
					case GLEnum.QuestRewardType.ExchangeHeroCard:
					case GLEnum.QuestRewardType.RandomHeroCard:
					case GLEnum.QuestRewardType.RandomHeroCardMoreGrade:
						return true;
				}
			}
			return false;
		}
	}
	#endregion

	private JStruct.QuestCodeData.QuestData		m_Data;
	private Dictionary<int, MissionData>		m_MissionDataDict;

	public QuestData(JStruct.QuestCodeData.QuestData data)
	{
		m_Data				= data;
		m_MissionDataDict	= new Dictionary<int, MissionData>();
		// A null mission list leaves the dictionary empty, so every GetMissionData call returns
		// null.
		if (data.MissionDataList != null)
		{
			// A repeated mission ID keeps the first entry.
			foreach (JStruct.QuestCodeData.QuestData.MissionData mission in data.MissionDataList)
			{
				if (!m_MissionDataDict.ContainsKey(mission.MissionID)) m_MissionDataDict.Add(mission.MissionID, new MissionData(mission));
			}
		}
	}

	public int						ID				{ get { return m_Data.QuestID; } }
	public GLEnum.QuestType			QuestType		{ get { return m_Data.QuestType; } }
	public GLEnum.DailyQuestType	DailyQuestType	{ get { return m_Data.DailyQuestType; } }
	/// <summary>
	/// Looked up again on every read instead of stored.
	/// </summary>
	public string					Title			{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.QuestTitleFmID); } }
	public string					ProfileSpriteName	{ get { return m_Data.ProfileSpriteName; } }

	// Null when the quest has no such mission.
	public MissionData GetMissionData(int missionID)
	{
		MissionData data = null;
		// On a miss, TryGetValue sets data to null, which is what the method returns.
		m_MissionDataDict.TryGetValue(missionID, out data);
		return data;
	}
}
