// Stand-in for the Vungle ads SDK (answers "no ad"): playAd shows nothing.
public static class Vungle
{
	public static void init(string androidAppId, string iosAppId, string windowsAppId) { }
	public static void setSoundEnabled(bool isEnabled) { }
	public static void playAd(bool incentivized, string user, int orientation) { }
}
