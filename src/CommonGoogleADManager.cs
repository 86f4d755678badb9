using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Android / iOS AdMob interstitial manager: an interstitial is loaded ahead and shown when asked.
/// </summary>
public class CommonGoogleADManager : MonoBehaviour, IGoogleADManager
{
	private InterstitialAd m_InterstitialAd;

	#region IGoogleADManager implements

	public void Init()
	{
		LoadInterstitialAd();
	}

	public void ShowInterstitialAd()
	{
		if (m_InterstitialAd.IsLoaded())
			m_InterstitialAd.Show();
		else
			LoadInterstitialAd();
	}

	#endregion

	/// <summary>
	/// An interstitial shows once, so each load takes a new one.
	/// </summary>
	private void LoadInterstitialAd()
	{
		if (m_InterstitialAd != null)
			m_InterstitialAd.Destroy();

		string adUnitId = (GL.Inst.Platform == RuntimePlatform.IPhonePlayer) ? "YOUR_ADMOB_IOS_UNIT_ID" : "YOUR_ADMOB_ANDROID_UNIT_ID";
		m_InterstitialAd = new InterstitialAd(adUnitId);
		m_InterstitialAd.OnAdFailedToLoad += (sender, args) => GL.Inst.DebugLog("CommonGoogleADManager: no ad loaded: " + args.Message);
		m_InterstitialAd.LoadAd(new AdRequest.Builder().Build());
	}
}
