using UnityEngine;

/// <summary>
/// The player's account: login type and ID as saved in ConfigData, and the social counters.
/// </summary>
public class AccountManager : MonoBehaviour
{
	private SocialManager m_SocialMgr = null;

	public void Init()
	{
		m_SocialMgr = new SocialManager();
	}

	public GLEnum.LoginType LoginType
	{
		get { return DM.Inst.ConfigData.LoginType; }
	}

	public string LoginID
	{
		get { return DM.Inst.ConfigData.LoginID; }
	}

	public bool IsGuestLogin
	{
		get { return LoginType == GLEnum.LoginType.GuestID; }
	}

	public SocialManager SocialMgr
	{
		get { return m_SocialMgr; }
	}

	/// <summary>
	/// Counts the player's social (Facebook) progress.
	/// </summary>
	public class SocialManager
	{
		private long m_MultiCount = 0;

		public void IncreaseMulti(long count)
		{
			m_MultiCount += count;
		}
	}
}
