/// <summary>
/// Mutable record of a chat user's profile values, set member by member through properties that
/// store whatever they are given. FamilyState starts at FAMILY_NOT; the FAMILY_ constants are -1, 0
/// and 1, but the setter accepts any int. ReputationName is the only derived member: each read
/// resolves ReputationNameFmID through FormatCode.GetFormatContents instead of returning stored
/// text.
/// </summary>
public class ChattingUserData
{
    public const int FAMILY_NOT = -1;
    public const int FAMILY_ING = 0;
    public const int FAMILY_IS = 1;

    //===================================
    //  전역
    //===================================
    private long    m_UserID            = 0L;
    private string  m_UserNickName      = string.Empty;

    private int     m_ReputationValue   = 0;
    private long    m_ReputationNameFmID = 0L;

    private long    m_GuildID           = 0L;
    private int     m_GuildMarkID       = 0;

    private int     m_FamilyState       = FAMILY_NOT;

    private bool    m_BlockFlag         = false;

    private GLEnum.KingdomType      m_KingdomType = GLEnum.KingdomType.None;

    private bool                    m_InviteGuildFlag   = false;
    /// <summary>
    /// Null until assigned, so code reading GuildMasterBaseData has to allow for null.
    /// </summary>
    private GuildData.GuildMasterBaseData   m_GuildMasterBaseData = null;
    private bool    m_IsBankruptcy      = false;

    //===================================
    //  생성자
    //===================================
    public ChattingUserData()
    {
    }

    //===================================
    //  프로퍼티
    //===================================
    public long     UserID              { get { return m_UserID; } set { m_UserID = value; } }
    public string   UserNickName        { get { return m_UserNickName; } set { m_UserNickName = value; } }

    public int      ReputationValue     { get { return m_ReputationValue; } set { m_ReputationValue = value; } }
    public long     ReputationNameFmID  { get { return m_ReputationNameFmID; } set { m_ReputationNameFmID = value; } }
    public string   ReputationName      { get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents( m_ReputationNameFmID ); } }

    /// <summary>
    /// GuildID and GuildMarkID default to 0 and are set separately; nothing here keeps the two
    /// consistent with each other.
    /// </summary>
    public long     GuildID             { get { return m_GuildID; } set { m_GuildID = value; } }
    public int      GuildMarkID         { get { return m_GuildMarkID; } set { m_GuildMarkID = value; } }

    public int      FamilyState         { get { return m_FamilyState; } set { m_FamilyState = value; } }

    public bool     BlockFlag           { get { return m_BlockFlag; } set { m_BlockFlag = value; } }

    public GLEnum.KingdomType   KingdomType         { get { return m_KingdomType; } set { m_KingdomType = value; } }

    public bool     InviteGuildFlag     { get { return m_InviteGuildFlag; } set { m_InviteGuildFlag = value; } }
    public bool IsBankruptcy    { get { return m_IsBankruptcy; } set { m_IsBankruptcy = value; } }
    public GuildData.GuildMasterBaseData    GuildMasterBaseData { get { return m_GuildMasterBaseData; } set { m_GuildMasterBaseData = value; } }

}
