// Stand-in for the Google Mobile Ads plugin (answers "no fill"): no interstitial loads or shows; the calls are recorded for tests to read.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class InterstitialAd
	{
		public static List<string> Calls = new List<string>();

		private readonly string m_AdUnitId;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { m_AdUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			Calls.Add("LoadAd " + m_AdUnitId);
			if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No fill" });
		}

		public bool IsLoaded() { return false; }
		public void Show() { Calls.Add("Show"); }
		public void Destroy() { Calls.Add("Destroy"); }
	}
}
