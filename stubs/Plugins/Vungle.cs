// Stand-in for the Vungle ads SDK (answers "no ad"): playAd shows nothing; the calls are recorded for tests to read.
using System.Collections.Generic;

public static class Vungle
{
	public static List<string> Calls = new List<string>();

	public static void init(string androidAppId, string iosAppId, string windowsAppId) { Calls.Add("init " + androidAppId + " " + iosAppId); }
	public static void setSoundEnabled(bool isEnabled) { Calls.Add("setSoundEnabled " + isEnabled); }
	public static void playAd(bool incentivized, string user, int orientation) { Calls.Add("playAd " + incentivized + " " + orientation); }
}
