// Stand-in for the Kakao SDK wrapper's types (sign-in): plain data, no sign-in happens.
public class KakaoConst
{
	public enum StatusCode { }
	public enum MessageType { }
	public enum TalkOS { }
}

public class KakaoData
{
	public class KakaoMyInfo { }
	public class KakaoInviteUser { }
}
