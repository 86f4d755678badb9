using System.Collections.Generic;

/// <summary>
/// Hero skill definition from the hero code data.
/// </summary>
public class HeroSkillData
{
	#region Fields
	private JStruct.HeroUnitCodeData.HeroSkillData			m_Data;
	private Dictionary<GLEnum.BuffEffectType, double>		m_EffectDict;
	#endregion

	public HeroSkillData(JStruct.HeroUnitCodeData.HeroSkillData data)
	{
		m_Data			= data;
		m_EffectDict	= new Dictionary<GLEnum.BuffEffectType, double>();
		if (data.EffectList != null)
		{
			foreach (JStruct.HeroUnitCodeData.HeroSkillData.Effect effect in data.EffectList)
			{
				if (m_EffectDict.ContainsKey(effect.EffectType))	m_EffectDict[effect.EffectType] += effect.EffectValue;
				else												m_EffectDict.Add(effect.EffectType, effect.EffectValue);
			}
		}
	}

	#region Properties
	public int							ID				{ get { return m_Data.SkillID; } }
	public string						Name			{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.NameFmID); } }
	public GLEnum.HeroSkillCategory		SkillCategory	{ get { return m_Data.SkillCategory; } }
	public GLEnum.HeroSkillType			SkillType		{ get { return m_Data.SkillType; } }
	public int							SkillTransType	{ get { return m_Data.SkillTransType; } }
	// 1 or more means the skill always works.
	public double						Probability		{ get { return m_Data.Probability; } }
	#endregion

	// 0 when the skill has no effect of the type.
	public double GetEffectValue(GLEnum.BuffEffectType type)
	{
		double value = 0d;
		m_EffectDict.TryGetValue(type, out value);
		return value;
	}

	// An empty arm unit list means the effect applies to every unit.
	public bool IsEffectArmUnit(int armUnitType)
	{
		return m_Data.EffectArmUnitList == null || m_Data.EffectArmUnitList.Length == 0 || System.Array.IndexOf(m_Data.EffectArmUnitList, armUnitType) >= 0;
	}
}
