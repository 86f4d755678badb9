/// <summary>
/// Attack type definition: how much of its attack hits each armor kind.
/// </summary>
public class ArmAttackData
{
	private JStruct.ArmUnitCodeData.AttackTypeData m_Data;

	public ArmAttackData(JStruct.ArmUnitCodeData.AttackTypeData data)
	{
		m_Data = data;
	}

	public GLEnum.ArmAttackType	ArmAttack		{ get { return m_Data.AttackType; } }
	public float				LightArmorCoef	{ get { return m_Data.LightArmorCoef; } }
	public float				HeavyArmorCoef	{ get { return m_Data.HeavyArmorCoef; } }
	public float				MagicArmorCoef	{ get { return m_Data.MagicArmorCoef; } }
}
