using System;
using System.Collections.Generic;

//=====================================================================================================================
// The user's guild (DM.GuildData) and the guild code data types.
//=====================================================================================================================
public class GuildData
{
	private MyGuildData						m_MyGuild;
	private Action							m_MyGuildDataUpdateCallBack;

	#region Properties
	/// <summary>
	/// Null while the user has no guild.
	/// </summary>
	public MyGuildData		MyGuild									{ get { return m_MyGuild; } set { m_MyGuild = value; if (m_MyGuildDataUpdateCallBack != null) m_MyGuildDataUpdateCallBack(); } }
	public Action			MyGuildDataUpdateCallBack				{ get { return m_MyGuildDataUpdateCallBack; } set { m_MyGuildDataUpdateCallBack = value; } }
	public bool				IsMyGuildBankruptcy						{ get { return m_MyGuild != null && m_MyGuild.BankruptcyFlag; } }
	/// <summary>
	/// Guild multipliers for the territory rates; 1 without a guild. E.g. a 0.2 trade goods buff
	/// gives 1.2 and a 0.1 building time buff gives 0.9.
	/// </summary>
	public double			GetIncreasingTradeGoodsEffectValue		{ get { return 1d + GetBuffEffectValue(GLEnum.GuildBuffEffectType.IncreasingTradeGoods); } }
	public double			GetReducingBuildingTimeEffectValue		{ get { return 1d - GetBuffEffectValue(GLEnum.GuildBuffEffectType.ReducingBuildingTime); } }
	public double			GetReducingResearchTimeEffectValue		{ get { return 1d - GetBuffEffectValue(GLEnum.GuildBuffEffectType.ReducingResearchTime); } }
	public double			GetReducingDrillTimeEffectValue			{ get { return 1d - GetBuffEffectValue(GLEnum.GuildBuffEffectType.ReducingDrillTime); } }
	#endregion

	/// <summary>
	/// A joined member may act with the authority given to the member; the master may do all.
	/// </summary>
	public bool IsAllowAccess(GLEnum.GuildAuthorityType authorityType)
	{
		return m_MyGuild != null && m_MyGuild.JoinFlag && (m_MyGuild.IsMaster || m_MyGuild.AuthoritySet.Contains(authorityType));
	}
	public double GetBuffEffectValue(GLEnum.GuildBuffEffectType effectType)
	{
		double value						= 0d;
		if (m_MyGuild != null) m_MyGuild.BuffEffectDict.TryGetValue(effectType, out value);
		return value;
	}

	#region Nested types
	public interface IGuild
	{
		long		GuildID			{ get; }
		string		GuildName		{ get; }
		int			GuildMarkID		{ get; }
	}

	/// <summary>
	/// The user's own guild and the user's place in it.
	/// </summary>
	public class MyGuildData : IGuild
	{
		private HashSet<GLEnum.GuildAuthorityType>				m_AuthoritySet		= new HashSet<GLEnum.GuildAuthorityType>();
		private Dictionary<GLEnum.GuildBuffEffectType, double>	m_BuffEffectDict	= new Dictionary<GLEnum.GuildBuffEffectType, double>();

		public long		GuildID				{ get; set; }
		public string	GuildName			{ get; set; }
		public int		GuildMarkID			{ get; set; }
		/// <summary>
		/// False while the join request still waits for approval.
		/// </summary>
		public bool		JoinFlag			{ get; set; }
		public bool		IsMaster			{ get; set; }
		public bool		BankruptcyFlag		{ get; set; }
		public HashSet<GLEnum.GuildAuthorityType>					AuthoritySet		{ get { return m_AuthoritySet; } }
		public Dictionary<GLEnum.GuildBuffEffectType, double>		BuffEffectDict		{ get { return m_BuffEffectDict; } }
	}

	public class GuildMasterBaseData
	{
		public long		UserID;
		public string	UserNickName;
	}

	public class GuildAllianceInfo
	{
	}

	/// <summary>
	/// One resource and amount given in a guild donation.
	/// </summary>
	public class GuildResourceData
	{
		public GLEnum.GuildResourceType		ResourceType;
		public int							DonationCount;
	}

	public class BlockUserData
	{
		public long		UserID;
		public string	UserNickName;
	}

	/// <summary>
	/// Guild rules from the guild code data (DM.GuildCodeData).
	/// </summary>
	public class GuildCodeData
	{
		private JStruct.GuildCodeData		m_CodeData;

		public GuildCodeData(JStruct.GuildCodeData codeData)
		{
			m_CodeData						= codeData;
		}

		public JStruct.GuildCodeData		CodeData		{ get { return m_CodeData; } }
	}
	#endregion
}
