/// <summary>
/// Hero item (equipment) definition from the hero code data, with the equip-effect and enchant
/// tables that come in the same payload.
/// </summary>
public class HeroItemData
{
	#region Nested
	public class EquipEffectData
	{
		private JStruct.HeroUnitCodeData.ItemEquipEffectData m_Data;

		public EquipEffectData(JStruct.HeroUnitCodeData.ItemEquipEffectData data)	{ m_Data = data; }

		public int		EquipEffectType		{ get { return m_Data.EquipEffectType; } }
		public float	EnchantIncRate		{ get { return m_Data.EnchantIncRate; } }
		public string	ProfileSpriteName	{ get { return m_Data.ProfileSpriteName; } }
	}

	public class EnchantData
	{
		private JStruct.HeroUnitCodeData.ItemEnchantData m_Data;

		public EnchantData(JStruct.HeroUnitCodeData.ItemEnchantData data)	{ m_Data = data; }

		public int		EnchantValue		{ get { return m_Data.EnchantValue; } }
		public int		Grade				{ get { return m_Data.Grade; } }
		public int		ReqEssence			{ get { return m_Data.ReqEssence; } }
		public float	Probability			{ get { return m_Data.Probability; } }
		public int		PlusReqDiamond		{ get { return m_Data.PlusReqDiamond; } }
		public float	PlusProbability		{ get { return m_Data.PlusProbability; } }
	}

	// Key of the enchant table: a value type, so equal pairs find the same entry.
	public struct EnchantKey
	{
		public readonly int					EnchantValue;
		public readonly GLEnum.ItemGrade	Grade;

		public EnchantKey(int enchantValue, GLEnum.ItemGrade grade)
		{
			EnchantValue	= enchantValue;
			Grade			= grade;
		}
	}
	#endregion

	private JStruct.HeroUnitCodeData.HeroItemData m_Data;

	public HeroItemData(JStruct.HeroUnitCodeData.HeroItemData data)
	{
		m_Data = data;
	}

	public int		ID		{ get { return m_Data.ItemID; } }
	public string	Name	{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.NameFmID); } }

	// Sum of the item's effects of the type; 0 when it has none.
	public double GetEffectValue(GLEnum.BuffEffectType type)
	{
		double value = 0d;
		if (m_Data.EffectList == null) return value;
		foreach (JStruct.HeroUnitCodeData.HeroItemData.Effect effect in m_Data.EffectList)
		{
			if (effect.EffectType == type) value += effect.EffectValue;
		}
		return value;
	}
}
