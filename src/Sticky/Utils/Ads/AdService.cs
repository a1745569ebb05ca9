using System;
using Sticky.Utils.Services;

namespace Sticky.Utils.Ads
{
	/// <summary>
	/// Fetches and shows interstitial ads by zone id; the callbacks also name the ad provider.
	/// </summary>
	public class AdService : IService
	{
		public void CheckIsInterstitialAvailable(Action<bool, string> callback, string zoneId)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// The callback gets finishedWatching, wasAdShown, wasClicked, wasRewardedAd and the
		/// provider.
		/// </summary>
		public void ShowInterstitial(Action<bool, bool, bool, bool, string> callback, string zoneId)
		{
			throw new System.NotImplementedException();
		}
	}
}
