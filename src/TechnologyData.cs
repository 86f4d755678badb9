using System;
using System.Collections.Generic;

/// <summary>
/// Technology definition from the tech code data. Costs and time are given for level 1 and grow
/// by ResIncRate / TimeIncRate for each further level; effects grow linearly with the level.
/// </summary>
public class TechnologyData : IComparable<TechnologyData>
{
	#region Fields
	private JStruct.TechCodeData.TechData			m_Data;
	private Dictionary<GLEnum.BuffEffectType, double>	m_EffectDict;
	private Dictionary<int, long>					m_EffectDescDict;
	private Dictionary<int, int>					m_ReqTechDict;
	private Dictionary<int, int>					m_ViewTechDict;
	private Dictionary<int, int>					m_HideTechDict;
	#endregion

	public TechnologyData(JStruct.TechCodeData.TechData data)
	{
		m_Data				= data;
		m_EffectDict		= new Dictionary<GLEnum.BuffEffectType, double>();
		m_EffectDescDict	= new Dictionary<int, long>();
		m_ReqTechDict		= new Dictionary<int, int>();
		m_ViewTechDict		= new Dictionary<int, int>();
		m_HideTechDict		= new Dictionary<int, int>();

		// Repeated keys keep the first entry.
		if (data.EffectList != null)
			foreach (JStruct.TechCodeData.TechData.Effect effect in data.EffectList)		{ if (!m_EffectDict.ContainsKey(effect.EffectType)) m_EffectDict.Add(effect.EffectType, effect.EffectValue); }
		if (data.EffectDescList != null)
			foreach (JStruct.TechCodeData.TechData.EffectDesc desc in data.EffectDescList)	{ if (!m_EffectDescDict.ContainsKey(desc.Level)) m_EffectDescDict.Add(desc.Level, desc.DescriptionFmID); }
		if (data.ReqTechList != null)
			foreach (JStruct.TechCodeData.TechData.ReqTech tech in data.ReqTechList)		{ if (!m_ReqTechDict.ContainsKey(tech.TechType)) m_ReqTechDict.Add(tech.TechType, tech.TechLevel); }
		if (data.ViewTechList != null)
			foreach (JStruct.TechCodeData.TechData.ViewTech tech in data.ViewTechList)		{ if (!m_ViewTechDict.ContainsKey(tech.TechType)) m_ViewTechDict.Add(tech.TechType, tech.TechLevel); }
		if (data.HideTechList != null)
			foreach (JStruct.TechCodeData.TechData.HideTech tech in data.HideTechList)		{ if (!m_HideTechDict.ContainsKey(tech.TechType)) m_HideTechDict.Add(tech.TechType, tech.TechLevel); }
	}

	#region Properties
	public int						TechType		{ get { return m_Data.TechType; } }
	public GLEnum.TechCategory		Category		{ get { return m_Data.TechCategory; } }
	public string					Name			{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.NameFmID); } }
	public int						MaxLevel		{ get { return m_Data.MaxLevel; } }
	public string					ProfileSpriteName	{ get { return m_Data.ProfileSpriteName; } }
	// Tech type -> level needed to research, to be shown, and that hides this tech.
	public Dictionary<int, int>		ReqTechDict		{ get { return m_ReqTechDict; } }
	public Dictionary<int, int>		ViewTechDict	{ get { return m_ViewTechDict; } }
	public Dictionary<int, int>		HideTechDict	{ get { return m_HideTechDict; } }
	#endregion

	// Effect of one level; 0 when the tech has no effect of the type.
	public double GetEffectData(GLEnum.BuffEffectType type)
	{
		double value = 0d;
		m_EffectDict.TryGetValue(type, out value);
		return value;
	}

	// Effect at the given level, e.g. 0.02 per level gives 0.06 at level 3.
	public double GetEffectValue(GLEnum.BuffEffectType type, int level)
	{
		return GetEffectData(type) * level;
	}

	// Effect description of the level, or null when the level has none.
	public string GetEffectDescData(int level)
	{
		long fmID = 0L;
		if (!m_EffectDescDict.TryGetValue(level, out fmID)) return null;
		return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(fmID);
	}

	public long GetReqGold(int level)		{ return (long)Math.Round(GetLevelValue(m_Data.ReqGold, m_Data.ResIncRate, level)); }
	public long GetReqFood(int level)		{ return (long)Math.Round(GetLevelValue(m_Data.ReqFood, m_Data.ResIncRate, level)); }
	public long GetReqWood(int level)		{ return (long)Math.Round(GetLevelValue(m_Data.ReqWood, m_Data.ResIncRate, level)); }
	public long GetReqIron(int level)		{ return (long)Math.Round(GetLevelValue(m_Data.ReqIron, m_Data.ResIncRate, level)); }
	// Seconds, before any reduction.
	public double GetReqTime(int level)		{ return GetLevelValue(m_Data.ReqTime, m_Data.TimeIncRate, level); }

	// The level-1 value compounded by the rate: 100 with 0.5 gives 100, 150 and 225 at levels 1 to 3.
	private static double GetLevelValue(double baseValue, float incRate, int level)
	{
		return baseValue * Math.Pow(1d + incRate, Math.Max(level - 1, 0));
	}

	public int CompareTo(TechnologyData other)
	{
		return TechType.CompareTo(other.TechType);
	}
}
