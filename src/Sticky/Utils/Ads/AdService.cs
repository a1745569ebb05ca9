using System;
using System.Collections.Generic;
using Sticky.Utils.Services;

namespace Sticky.Utils.Ads
{
	/// <summary>
	/// Fetches and shows interstitial ads by zone id; the callbacks also name the ad provider.
	/// Each configured zone goes to the Heyzap displayer of its kind; any other zone fails.
	/// </summary>
	public class AdService : IService
	{
		private const string PROVIDER = "HeyZap";

		private Dictionary<string, bool> rewardBasedZones = new Dictionary<string, bool>();
		private HeyZapAdDisplayer videoDisplayer = new HeyZapAdDisplayer(false);
		private HeyZapAdDisplayer rewardBasedVideoDisplayer = new HeyZapAdDisplayer(true);

		public AdService(IEnumerable<HeyZapAdZoneConfiguration> zones)
		{
			foreach (HeyZapAdZoneConfiguration zone in zones)
			{
				rewardBasedZones[zone.GameZoneId] = zone.IsRewardBasedVideo;
			}
		}

		public void CheckIsInterstitialAvailable(Action<bool, string> callback, string zoneId)
		{
			if (!rewardBasedZones.ContainsKey(zoneId))
			{
				callback(false, PROVIDER);
				return;
			}

			DisplayerFor(zoneId).FetchInterstitial(zoneId, available => callback(available, PROVIDER));
		}

		/// <summary>
		/// The callback gets finishedWatching, wasAdShown, wasClicked, wasRewardedAd and the
		/// provider.
		/// </summary>
		public void ShowInterstitial(Action<bool, bool, bool, bool, string> callback, string zoneId)
		{
			bool rewardBased;
			if (!rewardBasedZones.TryGetValue(zoneId, out rewardBased))
			{
				callback(false, false, false, false, PROVIDER);
				return;
			}

			DisplayerFor(zoneId).ShowInterstitial(zoneId, (success, finishedWatching, wasClicked) =>
				callback(finishedWatching, success, wasClicked, rewardBased, PROVIDER));
		}

		private HeyZapAdDisplayer DisplayerFor(string zoneId)
		{
			return rewardBasedZones[zoneId] ? rewardBasedVideoDisplayer : videoDisplayer;
		}
	}
}
