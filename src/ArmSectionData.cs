/// <summary>
/// Arm section definition with its two attack strategies (fields ending in 1 and 2).
/// </summary>
public class ArmSectionData
{
	private JStruct.ArmUnitCodeData.ArmSectionData m_Data;

	public ArmSectionData(JStruct.ArmUnitCodeData.ArmSectionData data)
	{
		m_Data = data;
	}

	public GLEnum.ArmSectionType	ArmSection				{ get { return m_Data.ArmSection; } }
	public GLEnum.ArmSectionType	ATKCondASectionType1	{ get { return m_Data.ATKCondASectionType1; } }

	// Name of the strategy the battle log reports: condition 2 is the second strategy, any other
	// value the first.
	public string GetATKStrategyName(int condition)
	{
		return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(condition == 2 ? m_Data.ATKStrategyName2FmID : m_Data.ATKStrategyName1FmID);
	}

	// Only the second strategy has an effect name.
	public string GetATKStrategyEffectName()
	{
		return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.ATKStrategyEffectName2FmID);
	}
}
