/// <summary>
/// Result codes of the hero hiring replies.
/// </summary>
public static class NTResultCode
{
	public const int SUCCESS = 0;
	public const int HIRED_HERO_RECENTLY = 1;
	public const int ALREADY_HIRED_HERO = 2;
	public const int INVALID_TARGET = 3;
}
