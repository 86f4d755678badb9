using UnityEngine;

/// <summary>
/// AdMob manager where ads are not supported: all members do nothing.
/// </summary>
public class DummyGoogleADManager : MonoBehaviour, IGoogleADManager
{
	#region IGoogleADManager implements

	public void Init()
	{
	}

	public void ShowInterstitialAd()
	{
	}

	#endregion
}
