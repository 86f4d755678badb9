/// <summary>
/// Holds one chat message as settable fields and renders it into colored markup strings for the
/// chat list and its preview. The public render methods pick a format string by chat channel, or
/// the preview format, and hand it to a private overload. That overload fills numbered placeholders
/// with color start and end tokens, the message text and a time string. Public and private messages
/// use separate overloads with different placeholder layouts, so a format string written for one
/// does not match the indices of the other. Messages sort ascending by CreatedTime, with MessageID
/// as the tie-break.
/// </summary>
public class ChattingMessageData : System.IComparable<ChattingMessageData>
{
    //===================================
    //  전역
    //===================================
    private long        m_MessageID         = 0L;
    private long        m_UserID            = 0L;
    private string      m_UserNickName      = string.Empty;
    private string      m_Country           = string.Empty;

    private long        m_TargetUserID      = 0L;
    private string      m_TargetNickName    = string.Empty;

    private GLEnum.ChattingMessageType  m_MessageType       = GLEnum.ChattingMessageType.None;
    private long        m_MessageTypeID     = 0L;

    private GLEnum.ChattingMessageClass m_MessageClass      = GLEnum.ChattingMessageClass.User;

    private long        m_ContentsFmID      = 0L;
    private string      m_MessageContents   = string.Empty;

    /// <summary>
    /// Defaults to DateTime.MinValue, so a message that was never given a time sorts before every
    /// timed one.
    /// </summary>
    private System.DateTime     m_CreatedTime       = System.DateTime.MinValue;

    //===================================
    //  생성자
    //===================================
    public ChattingMessageData()
    {
    }

    //===================================
    //  프로퍼티
    //===================================
    public long             MessageID           { get { return m_MessageID; } set { m_MessageID = value; } }
    public long             UserID              { get { return m_UserID; } set { m_UserID = value; } }
    public string           UserNickName        { get { return m_UserNickName; } set { m_UserNickName = value; } }
    public string           Country             { get { return m_Country; } set { m_Country = value; } }

    public long             TargetUserID        { get { return m_TargetUserID; } set { m_TargetUserID = value; } }
    public string           TargetNickName      { get { return m_TargetNickName; } set { m_TargetNickName = value; } }

    public GLEnum.ChattingMessageType   MessageType     { get { return m_MessageType; } set { m_MessageType = value; } }
    public long             MessageTypeID       { get { return m_MessageTypeID; } set { m_MessageTypeID = value; } }

    public GLEnum.ChattingMessageClass  MessageClass    { get { return m_MessageClass; } set { m_MessageClass = value; } }

    public long             ContentsFmID        { get { return m_ContentsFmID; } set { m_ContentsFmID = value; } }
    /// <summary>
    /// The setter stores raw text, but the getter returns FormatCode.GetFormatContents of
    /// ContentsFmID with that text as a second argument, so reading the value back need not give
    /// what was set.
    /// </summary>
    public string           MessageContents     { get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents( m_ContentsFmID, m_MessageContents ); } set { m_MessageContents = value; } }

    public System.DateTime  CreatedTime { get { return m_CreatedTime; } set { m_CreatedTime = value; } }

    //===================================
    //  함수
    //===================================
    public string GetMessageContentsForUI(bool isMine, GLEnum.ChattingMessageType chatMsgtype)
    {
        // The format is chosen by the chatMsgtype argument, not by the stored MessageType; the
        // stored type separately decides the time style in the private overload.
        switch( chatMsgtype)
        {
            case GLEnum.ChattingMessageType.Kingdom:
                return GetMessageContentsForUI(isMine, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ChatMessageKingdomFormat));
            case GLEnum.ChattingMessageType.Guild:
                return GetMessageContentsForUI(isMine, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ChatMessageGuildFormat));
            default:
                return GetMessageContentsForUI(isMine, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ChatMessageFormat));
        }
    }

    public string GetMessageContentsForPreviewUI( bool isMine )
    {
        return GetMessageContentsForUI( isMine, GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.ChatMessagePreviewFormat ) );
    }

    /// <summary>
    /// Fills msgFormat as {0} message color start, {1} MessageContents, {2} color end, {3} time
    /// color start, {4} time string, {5} color end, then puts the bracketed sender nickname in
    /// front. Common messages get TimeString of CreatedTime and all other types
    /// DateTimeShortString. For example, nickname A gives '[ A ] ' followed by the filled format.
    /// </summary>
    private string GetMessageContentsForUI( bool isMine, string msgFormat )
    {
        //  채팅 내용 색상 결정
        string startMsgColor = StringUtil.NGUIColorStartSimbol( (isMine == true) ? CLConst.CHATTING_TEXT_COLOR_MINE : CLConst.CHATTING_TEXT_COLOR );

        //  시간 정보 색상
        string startTimeColor = StringUtil.NGUIColorStartSimbol( CLConst.CHATTING_TEXT_TIME_COLOR );

        //  색상 종료 문자열
        string colorEndSimbol = StringUtil.NGUIColorEndSimbol();

        //  보낸 사람 문자
        string userNickNameString = string.Format( "[ {0} ]", UserNickName );

        //  시간 정보 구하기
        string timeString = ( this.MessageType == GLEnum.ChattingMessageType.Common )
            ? GL.Inst.TimeMgr.TimeString(CreatedTime)
            : GL.Inst.TimeMgr.DateTimeShortString(CreatedTime);

        // Any class other than User is shown as a notice: the notice color replaces the own or
        // other color and the nickname is dropped, so no sender prefix is added.
        if( MessageClass != GLEnum.ChattingMessageClass.User )
        {
            //  시스템에 의한 공지사항일 경우
            startMsgColor   = StringUtil.NGUIColorStartSimbol( CLConst.CHATTING_TEXT_COLOR_NOTICE );
            userNickNameString = string.Empty;
        }

        string chattingMsgString = string.Format( msgFormat, startMsgColor, MessageContents, colorEndSimbol, startTimeColor, timeString, colorEndSimbol );

        string totalString = null;
        // Empty only for notices, because the user branch always yields the brackets, even around
        // an empty nickname.
        if( string.IsNullOrEmpty( userNickNameString ) )
        {
            totalString = string.Format( "{0}", chattingMsgString );
        }
        else
        {
            totalString = string.Format( "{0} {1}", userNickNameString, chattingMsgString );
        }

        return totalString;
    }

    /// <summary>
    /// Chooses the format by channel in the same way as the public chat overload, but from the
    /// private-message format strings, which fit the private overload's placeholder layout.
    /// </summary>
    public string GetPrivateMessageContentsForUI(bool isMine, GLEnum.ChattingMessageType chatMsgtype)
    {
        switch( chatMsgtype)
        {
            case GLEnum.ChattingMessageType.Kingdom:
                return GetPrivateMessageContentsForUI(isMine, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ChatPrivateMessageKingdomFormat));
            case GLEnum.ChattingMessageType.Guild:
                return GetPrivateMessageContentsForUI(isMine, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ChatPrivateMessageGuildFormat));
            default:
                return GetPrivateMessageContentsForUI(isMine, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ChatPrivateMessageFormat));
        }
    }

    public string GetPrivateMessageContentsForPreviewUI(bool isMine)
    {
        return GetPrivateMessageContentsForUI(isMine, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.ChatPrivateMessagePreviewFormat));
    }

    /// <summary>
    /// Placeholders: {0} private color, {1} bracketed To or From label with a nickname, {2}
    /// MessageContents, {3} color end, {4} time color, {5} TimeString of CreatedTime, {6} color
    /// end. Unlike the public path, the color does not depend on which side is viewing,
    /// MessageClass is not checked, and the time style is the same for every type.
    /// </summary>
    private string GetPrivateMessageContentsForUI( bool isSender, string msgFormat )
    {
        //  채팅 내용 색상 결정
        string startMsgColor = StringUtil.NGUIColorStartSimbol( CLConst.CHATTING_TEXT_COLOR_PRIVATE );

        //  시간 정보 색상
        string startTimeColor = StringUtil.NGUIColorStartSimbol( CLConst.CHATTING_TEXT_TIME_COLOR );

        //  색상 종료 문자열
        string colorEndSimbol = StringUtil.NGUIColorEndSimbol();

        string otherUserNickNameString = null;
        // When this side sent the message, the label names the target with the ChattingPrivateTo
        // string; otherwise it names the sender with ChattingPrivateFrom.
        if( isSender == true )
        {
            otherUserNickNameString = string.Format( "[{0} {1}]", GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.ChattingPrivateTo ), TargetNickName );
        }
        else
        {
            otherUserNickNameString = string.Format( "[{0} {1}]", GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.ChattingPrivateFrom ), UserNickName );
        }

        string totalString = string.Format( msgFormat, startMsgColor, otherUserNickNameString, MessageContents, colorEndSimbol, startTimeColor, GL.Inst.TimeMgr.TimeString( CreatedTime ), colorEndSimbol );

        return totalString;
    }

    //===============================================
    //  채팅 메시지 정렬용 IComparable<ChattingMessageData>
    //
    //  날짜로 오름차순 정렬합니다.
    //===============================================
    public int CompareTo(ChattingMessageData other)
    {
        //  서버 시간으로 먼저 정렬

        if( m_CreatedTime != other.CreatedTime )
        {
            return m_CreatedTime.CompareTo( other.CreatedTime );
        }

        //  오프라인 메시지의 경우에는 시간 데이터가 정확하지 않기때문에 메시지ID 로 추가 정렬해준다.
        return m_MessageID.CompareTo( other.MessageID );
    }
}
