/*
 * Copies one VIP tier row into read-only fields once, when it is built, and turns its effect list
 * into a lookup by buff type that GetEffectValue reads. The description text is not kept; it is
 * looked up on each read.
 */
using System.Collections.Generic;

//=====================================================================================================================
// One VIP tier from the VIP code data.
//=====================================================================================================================
public class VIPInfoData
{
	private int														m_VIPID;
	private int														m_VIPLevel;
	private GLEnum.VIPClassType										m_VIPClass;
	private int														m_VIPPoint;
	private long													m_DescriptionFmID;
	private string													m_IconSpriteName;
	/// <summary>
	/// Filled only by the constructor, so a tier's effects are fixed once it is built.
	/// </summary>
	private Dictionary<GLEnum.VIPBuffEffectType, double>			m_EffectDict		= new Dictionary<GLEnum.VIPBuffEffectType, double>();

	public VIPInfoData(JStruct.VIPInfoCodeData.VIPData vipData)
	{
		m_VIPID																= vipData.VIPID;
		m_VIPLevel															= vipData.VIPLevel;
		m_VIPClass															= vipData.VIPClass;
		m_VIPPoint															= vipData.VIPPoint;
		m_DescriptionFmID													= vipData.DescriptionFmID;
		m_IconSpriteName													= vipData.IconSpriteName;
		// A null effect list leaves the tier with no effects, so every GetEffectValue call then
		// returns 0.
		if (vipData.EffectList != null)
		{
			// A repeated effect type keeps the first value.
			foreach (JStruct.VIPInfoCodeData.VIPData.Effect effect in vipData.EffectList)
			{	if (!m_EffectDict.ContainsKey(effect.EffectType)) m_EffectDict.Add(effect.EffectType, effect.EffectValue);	}
		}
	}

	#region Properties
	public int						VIPID						{ get { return m_VIPID; } }
	public int						VIPLevel					{ get { return m_VIPLevel; } }
	public GLEnum.VIPClassType		VIPClass					{ get { return m_VIPClass; } }
	public int						VIPPoint					{ get { return m_VIPPoint; } }
	/// <summary>
	/// Looked up through the format strings on every read, not cached here.
	/// </summary>
	public string					Description					{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_DescriptionFmID); } }
	public string					IconSpriteName				{ get { return m_IconSpriteName; } }
	#endregion

	/// <summary>
	/// 0 for an effect this tier does not have.
	/// </summary>
	public double GetEffectValue(GLEnum.VIPBuffEffectType effectType)
	{
		double value = 0d;
		m_EffectDict.TryGetValue(effectType, out value);
		return value;
	}
}
