using UnityEngine;

/// <summary>
/// Client constants: NGUI text colors (hex, for [rrggbb] symbols) and label colors.
/// </summary>
public class CLConst
{
	public const string TEXT_RED_COLOR              = "ff3c3c";
	public const string TEXT_BLUE_COLOR             = "3cb4ff";

	public const string CHATTING_TEXT_COLOR         = "ffffff";
	public const string CHATTING_TEXT_COLOR_MINE    = "ffe400";
	public const string CHATTING_TEXT_COLOR_NOTICE  = "ff9c00";
	public const string CHATTING_TEXT_COLOR_PRIVATE = "e66cff";
	public const string CHATTING_TEXT_TIME_COLOR    = "a0a0a0";

	public static readonly Color DEFAULT_RESOURCES_COLOR = Color.white;
	public static readonly Color LACK_RESOURCES_COLOR    = Color.red;
}
