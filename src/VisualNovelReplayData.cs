/// <summary>
/// Replays of visual novels the player has seen.
/// </summary>
public class VisualNovelReplayData
{
	// A seen visual novel and the quest mission that played it.
	public class ReplayData
	{
		public ReplayData(VisualNovelData visualNovelData, UserQuestData userQuestData)
		{
			VisualNovelData	= visualNovelData;
			UserQuestData	= userQuestData;
		}

		public VisualNovelData	VisualNovelData	{ get; private set; }
		public UserQuestData	UserQuestData	{ get; private set; }
	}
}
