/// <summary>
/// Starts the ad service and shows interstitial ads when asked.
/// </summary>
public interface IGoogleADManager
{
	void Init();
	void ShowInterstitialAd();
}
