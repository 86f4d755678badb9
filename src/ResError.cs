/// <summary>
/// Common result codes of a reply's ResCode (0 is success). GL.ShowNTErrorAlertPopup routes them.
/// </summary>
public enum ResError
{
	NOT_DEFINED = -1,
	SUCCESS = 0,

	SESSION_CLOSED = 1,
	INVALID_CLIENT_VERSION = 2,
	INVALID_COMMON_TABLE_VERSION = 3,
	INVALID_OS_VERSION = 4,

	BANNED_USER = 10,
	XP_CRACK_DESTROYED = 11,

	/// <summary>
	/// Set by the client when the request failed or timed out; no reply came.
	/// </summary>
	NETWORK_ERROR = 99,
}
