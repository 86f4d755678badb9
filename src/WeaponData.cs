/// <summary>
/// Read-only copy of one weapon's type, category, name format ID and profile sprite name, taken
/// from a JStruct.ArmUnitCodeData.WeaponData record at construction. Name is not stored; each read
/// resolves NameFmID through FormatCode.GetFormatContents.
/// </summary>
public class WeaponData
{
    //===================================
    //  전역
    //===================================
    private GLEnum.WeaponType           m_WeaponType        = GLEnum.WeaponType.None;
    private GLEnum.WeaponCategory   m_WeaponCategory    = GLEnum.WeaponCategory.None;
    private long    m_NameFmID          = 0L;
    private string  m_ProfileSpriteName = string.Empty;

    //===================================
    //  생성자
    //===================================
    public WeaponData( JStruct.ArmUnitCodeData.WeaponData weaponData )
    {
        m_WeaponType        = weaponData.WeaponType;
        m_WeaponCategory    = weaponData.WeaponCategory;
        m_NameFmID          = weaponData.NameFmID;
        // Copied as given, with no check that the sprite name is non-empty.
        m_ProfileSpriteName = weaponData.ProfileSpriteName;
    }

    //===================================
    //  읽기 전용 프로퍼티
    //===================================
    public GLEnum.WeaponType    WeaponType      { get { return m_WeaponType; } }
    public GLEnum.WeaponCategory    WeaponCategory  { get { return m_WeaponCategory; } }
    public long     NameFmID        { get { return m_NameFmID; } }
    public string   Name { get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents( m_NameFmID ); } }
    public string   ProfileSpriteName   { get { return m_ProfileSpriteName; } }
}
