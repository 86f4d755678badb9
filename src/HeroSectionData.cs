/// <summary>
/// Stat coefficients of one arm section for one coefficient type (hit point, attack, domestic, ...).
/// </summary>
public class HeroSectionData
{
	private JStruct.HeroUnitCodeData.HeroSectionData m_Data;

	public HeroSectionData(JStruct.HeroUnitCodeData.HeroSectionData data)
	{
		m_Data = data;
	}

	public GLEnum.ArmSectionType	HeroArmSection		{ get { return m_Data.ArmSection; } }
	public GLEnum.HeroStatCoefType	HeroStatCoefType	{ get { return m_Data.StatCoefType; } }

	// The weighted sum of the six stats, e.g. strength 10 with coefficient 0.5 adds 5.
	public double GetCoefValue(int strength, int intelligence, int dexterity, int condition, int charm, int luck)
	{
		return strength * m_Data.StrengthCoef + intelligence * m_Data.IntelligenceCoef + dexterity * m_Data.DexterityCoef
			+ condition * m_Data.ConditionCoef + charm * m_Data.CharmCoef + luck * m_Data.LuckCoef;
	}
}
