/// <summary>
/// The main screen's UI. The main screen is not in this part of the game.
/// </summary>
public class MainUIManager
{
	private static MainUIManager m_Instance = null;
	public static MainUIManager Inst
	{
		get
		{
			if (m_Instance == null) m_Instance = new MainUIManager();
			return m_Instance;
		}
	}

	// Ends the main screen's tutorial guide once a quest reward is taken.
	public void TutorialComplete()
	{
		GL.Inst.DebugLog("MainUIManager::TutorialComplete");
	}
}
