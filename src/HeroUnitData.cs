using System.Collections.Generic;

/// <summary>
/// Hero definition from the hero code data. TerritoryHeroData derives from it, so Level, ExpPoint
/// and HitPoint can be set; on the shared table rows they keep the code-data values.
/// </summary>
public class HeroUnitData : System.IComparable<HeroUnitData>
{
	#region Fields
	private JStruct.HeroUnitCodeData.HeroUnitData	m_Data;
	private int										m_Level			= 0;
	private long									m_ExpPoint		= 0L;
	private int										m_HitPoint		= 0;
	private bool									m_IsCollected	= false;
	#endregion

	public HeroUnitData(JStruct.HeroUnitCodeData.HeroUnitData data)
	{
		m_Data		= data;
		m_Level		= data.Level;
		m_ExpPoint	= data.ExpPoint;
		m_HitPoint	= data.HitPoint;
	}
	// Copies the code-data row, for the per-territory copy of a hired hero or a family's lord.
	public HeroUnitData(HeroUnitData heroData) : this(heroData.m_Data)
	{
	}

	#region Properties
	public int						ID					{ get { return m_Data.HeroID; } }
	public string					Name				{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_Data.NameFmID); } }
	public GLEnum.HeroCardType		CardType			{ get { return m_Data.CardType; } }
	// Bit n set means the hero belongs to collection n.
	public long						Collection			{ get { return m_Data.Collection; } }
	public string					ProfileSpriteName	{ get { return m_Data.ProfileSpriteName; } }
	public int						Grade				{ get { return m_Data.Grade; } }
	public GLEnum.ArmSectionType	SectionType			{ get { return m_Data.ArmSection; } }
	public int						Strength			{ get { return m_Data.Strength; } }
	public int						Intelligence		{ get { return m_Data.Intelligence; } }
	public int						Dexterity			{ get { return m_Data.Dexterity; } }
	public int						Condition			{ get { return m_Data.Condition; } }
	public int						Charm				{ get { return m_Data.Charm; } }
	public int						Luck				{ get { return m_Data.Luck; } }
	public int						Level				{ get { return m_Level; }		set { m_Level = value; } }
	public long						ExpPoint			{ get { return m_ExpPoint; }	set { m_ExpPoint = value; } }
	public int						HitPoint			{ get { return m_HitPoint; }	set { m_HitPoint = value; } }
	public bool						IsCollected			{ get { return m_IsCollected; }	set { m_IsCollected = value; } }
	#endregion

	// True when the hero can be obtained through the given section (temple, draw, NPC, unique).
	public bool HasComingSection(GLEnum.HeroSectionType section)
	{
		return m_Data.ComingSectionList != null && System.Array.IndexOf(m_Data.ComingSectionList, (int)section) >= 0;
	}

	// Higher grade first, then by ID.
	public int CompareTo(HeroUnitData other)
	{
		if (Grade != other.Grade) return other.Grade.CompareTo(Grade);
		return ID.CompareTo(other.ID);
	}
}
