/// <summary>
/// Troop (arm unit) definition from the arm unit code data.
/// </summary>
public class ArmUnitData : System.IComparable<ArmUnitData>
{
	// Set before each sort: true orders by drill building then unit type, false by arm section
	// then unit type.
	public static bool IsDrillSort = true;

	private JStruct.ArmUnitCodeData.ArmUnitData m_Data;

	public ArmUnitData(JStruct.ArmUnitCodeData.ArmUnitData data)
	{
		m_Data = data;
	}

	#region Properties
	public int						UnitType			{ get { return m_Data.ArmUnitType; } }
	public GLEnum.ArmSectionType	SectionType			{ get { return m_Data.ArmSection; } }
	public GLEnum.ArmCategoryType	ArmCategory			{ get { return m_Data.ArmCategory; } }
	public GLEnum.BuildingType		DrillBuildingType	{ get { return m_Data.DrillBuildingType; } }
	public string					Name				{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.NameFmID); } }
	// Gold one unit's drill costs, which an instant finish is measured by.
	public int						QuickClearCost		{ get { return m_Data.DrillReqGold; } }
	public int						AttackUnitPoint		{ get { return m_Data.AttackUnitPoint; } }
	public int						LightArmorPoint		{ get { return m_Data.LightArmorPoint; } }
	public int						HeavyArmorPoint		{ get { return m_Data.HeavyArmorPoint; } }
	public int						MagicArmorPoint		{ get { return m_Data.MagicArmorPoint; } }
	public GLEnum.ArmAttackType		AttackType			{ get { return m_Data.AttackType; } }
	public GLEnum.WeaponType[]		WeaponList			{ get { return m_Data.WeaponList; } }
	public string					ProfileSpriteName	{ get { return m_Data.ProfileSpriteName; } }
	#endregion

	public int CompareTo(ArmUnitData other)
	{
		int result = IsDrillSort ? DrillBuildingType.CompareTo(other.DrillBuildingType) : SectionType.CompareTo(other.SectionType);
		return (result != 0) ? result : UnitType.CompareTo(other.UnitType);
	}
}
