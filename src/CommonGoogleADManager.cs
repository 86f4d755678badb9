using UnityEngine;

/// <summary>
/// Android / iOS AdMob interstitial manager. No ad network answers, so no ad is ever loaded.
/// </summary>
public class CommonGoogleADManager : MonoBehaviour, IGoogleADManager
{
	#region IGoogleADManager implements

	public void Init()
	{
		GL.Inst.DebugLog("CommonGoogleADManager::Init()");
	}

	public void ShowInterstitialAd()
	{
		GL.Inst.DebugLog("CommonGoogleADManager::ShowInterstitialAd(): no ad loaded");
	}

	#endregion
}
