/*
 * Wraps one manage-info code data record and exposes each tuning value as a read-only property
 * that reads straight from the stored record. The constructor turns the record's Facebook boast
 * list into FacebookBoastData wrappers once. GetFacebookBoastData then scans those wrappers in the
 * record's order. Each wrapper reads its four values from its own boast entry in the same
 * pass-through way.
 */
using System.Collections.Generic;

//=====================================================================================================================
// Global tuning values from the manage-info code data (DM.ManageData).
//=====================================================================================================================
public class ManageInfoData
{
	private JStruct.ManageInfoCodeData		m_CodeData;
	/// <summary>
	/// Filled only in the constructor. It stays empty when the record has no boast list, and then
	/// every boast lookup returns null.
	/// </summary>
	private List<FacebookBoastData>			m_FacebookBoastDataList		= new List<FacebookBoastData>();

	public ManageInfoData(JStruct.ManageInfoCodeData codeData)
	{
		m_CodeData											= codeData;
		// A null list is skipped rather than iterated, so a record without boasts still
		// constructs.
		if (codeData.FaceBookBoastList != null)
		{
			foreach (JStruct.ManageInfoCodeData.FaceBookBoast jData in codeData.FaceBookBoastList)
			{	m_FacebookBoastDataList.Add(new FacebookBoastData(jData));	}
		}
	}

	#region Properties
	public int		MinCharPassword							{ get { return m_CodeData.MinCharPassword; } }
	public int		MaxCharPassword							{ get { return m_CodeData.MaxCharPassword; } }
	public int		DiscountReqDiaCount						{ get { return m_CodeData.DiscountReqDiaCount; } }
	public int		TaskSecondsPerDiamond					{ get { return m_CodeData.TaskSecondsPerDiamond; } }
	public int		TaskSecondsRedDefaultDiaCount			{ get { return m_CodeData.TaskSecondsRedDefaultDiaCount; } }
	public int		TaskSecondsRedDiaCount					{ get { return m_CodeData.TaskSecondsRedDiaCount; } }
	public float	TaskSecondsRedRate						{ get { return m_CodeData.TaskSecondsRedRate; } }
	public string	DailyQuestTime							{ get { return m_CodeData.DailyQuestTime; } }
	public float	BkcyGuildMerchantQuestRewardIncRate		{ get { return m_CodeData.BkcyGuildMerchantQuestRewardIncRate; } }
	/// <summary>
	/// Days between client version checks.
	/// </summary>
	public int		ClientVerCheckInterval					{ get { return m_CodeData.ClientVersionCheckIntervalDay; } }
	/// <summary>
	/// Days between coffee shop item reminders.
	/// </summary>
	public int		ShopItemCoffeeInterval					{ get { return m_CodeData.ShopItemCoffeeIntervalDay; } }
	public string	FBBoastLinkURL							{ get { return m_CodeData.FBBoastLinkURL; } }
	#endregion

	/// <summary>
	/// Returns the first boast of the share type whose Condition1 is the given grade or level; -1
	/// matches any boast of the type. Null when none matches.
	/// </summary>
	public FacebookBoastData GetFacebookBoastData(GLEnum.FacebookShareType shareType, int condition)
	{
		// Entries are checked in the record's order, so the earlier of two matches wins. For
		// example, condition -1 returns the first entry of the share type whatever its Condition1
		// is.
		foreach (FacebookBoastData data in m_FacebookBoastDataList)
		{
			// The share type must always match; only the Condition1 comparison is waived by -1.
			if (data.ConditionType == shareType && (condition == -1 || data.Condition1 == condition))
			{	return data;	}
		}
		return null;
	}

	//=================================================================================================================
	// One Facebook boast (share) entry
	//=================================================================================================================
	public class FacebookBoastData
	{
		/// <summary>
		/// The wrapper never changes this entry; every property below reads one of its fields.
		/// </summary>
		private JStruct.ManageInfoCodeData.FaceBookBoast	m_Data;

		public FacebookBoastData(JStruct.ManageInfoCodeData.FaceBookBoast data)
		{
			m_Data											= data;
		}

		public int							FBBoastID		{ get { return m_Data.FBBoastID; } }
		public string						ImageURL		{ get { return m_Data.ImageURL; } }
		public GLEnum.FacebookShareType		ConditionType	{ get { return m_Data.ConditionType; } }
		public int							Condition1		{ get { return m_Data.Condition1; } }
	}
}
