using System;

/// <summary>
/// A quest mission as the player holds it: which mission, its progress and when it was ordered.
/// </summary>
public class UserQuestData : IComparable<UserQuestData>
{
	// List order by progress: rewards waiting first, then running, new, abandoned and finished.
	private static readonly GLEnum.QuestProgressType[] SORT_ORDER = { GLEnum.QuestProgressType.Reward, GLEnum.QuestProgressType.Ordered,
		GLEnum.QuestProgressType.New, GLEnum.QuestProgressType.Abandon, GLEnum.QuestProgressType.Finish };

	public QuestData					QuestData			{ get; set; }
	public int							MissionID			{ get; set; }
	public GLEnum.QuestProgressType		ProgressType		{ get; set; }
	public UserInfoData					UserInfoData		{ get; set; }
	public long							OrderedID			{ get; set; }
	public DateTime						MissionStartTime	{ get; set; }

	// Null while the quest is unknown or has no such mission.
	public QuestData.MissionData MissionData	{ get { return (QuestData != null) ? QuestData.GetMissionData(MissionID) : null; } }

	public bool IsNew		{ get { return ProgressType == GLEnum.QuestProgressType.New; } }
	// An ordered mission whose time has run out waits for its reward.
	public bool IsOrdered	{ get { return ProgressType == GLEnum.QuestProgressType.Ordered && !IsTimeOver; } }
	public bool IsInvalid	{ get { return ProgressType == GLEnum.QuestProgressType.Abandon; } }
	public bool IsReward	{ get { return ProgressType == GLEnum.QuestProgressType.Reward || (ProgressType == GLEnum.QuestProgressType.Ordered && IsTimeOver); } }
	private bool IsTimeOver	{ get { return MissionData != null && !GL.Inst.TimeMgr.CheckDurationTime(MissionStartTime, MissionData.ReqTime); } }
	public bool IsFinish	{ get { return ProgressType == GLEnum.QuestProgressType.Finish; } }

	public int CompareTo(UserQuestData other)
	{
		int result = GetSortIndex(ProgressType).CompareTo(GetSortIndex(other.ProgressType));
		if (result == 0 && QuestData != null && other.QuestData != null) result = QuestData.ID.CompareTo(other.QuestData.ID);
		return (result != 0) ? result : MissionID.CompareTo(other.MissionID);
	}

	private static int GetSortIndex(GLEnum.QuestProgressType type)
	{
		int index = Array.IndexOf(SORT_ORDER, type);
		return (index < 0) ? SORT_ORDER.Length : index;
	}
}
