/// <summary>
/// One reward of a quest mission.
/// </summary>
public class MissionRewardData
{
	private JStruct.QuestCodeData.QuestData.MissionData.MissionReward m_Data;

	public MissionRewardData(JStruct.QuestCodeData.QuestData.MissionData.MissionReward data)
	{
		m_Data = data;
	}

	public GLEnum.QuestRewardType	RewardType		{ get { return m_Data.RewardType; } }
	// A negative diamond count is a cost the player pays.
	public long						RewardCount		{ get { return m_Data.RewardCount; } }
	public int						RewardTarget	{ get { return m_Data.RewardTarget; } }
	public int						ReplaceTarget	{ get { return m_Data.ReplaceTarget; } }
	// Extra rate set by the list entry for the shown reward (0 when none).
	public float					FixRewardValue	{ get; set; }
}
