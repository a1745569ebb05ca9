/*
 * Wraps either HeyZap incentivized ads or plain video ads, chosen once in the constructor, behind
 * fetch and show calls that answer through callbacks. Each request that cannot be answered at once
 * stores its callback under the zone id and then asks the SDK. A single display listener maps the
 * state strings the SDK reports to the callbacks waiting for that zone. Waiting callbacks fire
 * once and are dropped. Clicks are remembered per zone and folded into that zone's next show
 * result.
 */
using System.Collections.Generic;
using UnityEngine;
using Heyzap;
using System;

namespace Sticky.Utils.Ads
{
    public class HeyZapAdDisplayer
    {
        /// <summary>
        /// success is false when nothing could be shown; finishedWatching is true for a closed
        /// plain video or a complete incentivized result; wasClicked is true if a click was seen
        /// for the zone since its last result.
        /// </summary>
        public delegate void InterstitialClosedCallback(bool success, bool finishedWatching, bool wasClicked);

        /// <summary>
        /// Selects which SDK class every call and listener branch uses; it is fixed for the
        /// object's life.
        /// </summary>
        private bool isForRewardBasedVideo;
        /// <summary>
        /// Waiting fetch callbacks per zone; a key exists only while its list holds at least one
        /// callback.
        /// </summary>
        private Dictionary<string, List<Action<bool>>> fetchCallbacks = new Dictionary<string, List<Action<bool>>>();
        private Dictionary<string, List<InterstitialClosedCallback>> showCallbacks = new Dictionary<string, List<InterstitialClosedCallback>>();
        /// <summary>
        /// Zones that have seen a click event and have not yet had a show result delivered.
        /// </summary>
        private List<string> clickedAds = new List<string>();

        /// <summary>
        /// Registers this instance's listener with the chosen SDK class only, so its results come
        /// from that ad type.
        /// </summary>
        public HeyZapAdDisplayer(bool isForRewardBasedVideo)
        {
            this.isForRewardBasedVideo = isForRewardBasedVideo;

            if (isForRewardBasedVideo)
            {
                HZIncentivizedAd.SetDisplayListener(DisplayListener);
            }
            else
            {
                HZVideoAd.SetDisplayListener(DisplayListener);
            }
        }

        public void ShowInterstitial(string zoneId, InterstitialClosedCallback callback)
        {
            // Checking availability first makes an unavailable zone fail at once with (false,
            // false, false), leaving no callback waiting.
            if ((isForRewardBasedVideo && !HZIncentivizedAd.IsAvailable(zoneId)) || (!isForRewardBasedVideo && !HZVideoAd.IsAvailable(zoneId)))
            {
                // No ad available, fail show
                callback(false, false, false);
                return;
            }

            // The callback is stored before the show call, so a result event raised during that
            // call can find it.
            RegisterShowCallback(zoneId, callback);

            if (isForRewardBasedVideo)
            {
                HZIncentivizedShowOptions showOptions = new HZIncentivizedShowOptions();
                showOptions.Tag = zoneId;
                HZIncentivizedAd.ShowWithOptions(showOptions);
            }
            else
            {
                HZShowOptions showOptions = new HZShowOptions();
                showOptions.Tag = zoneId;
                HZVideoAd.ShowWithOptions(showOptions);
            }
        }

        /// <summary>
        /// If the zone already has an ad, reports true at once without fetching; otherwise the
        /// callback waits for an available or fetch_failed event for that zone.
        /// </summary>
        public void FetchInterstitial(string zoneId, Action<bool> callback)
        {
            if ((isForRewardBasedVideo && HZIncentivizedAd.IsAvailable(zoneId)) || (!isForRewardBasedVideo && HZVideoAd.IsAvailable(zoneId)))
            {
                callback(true);
                return;
            }

            // A callback passed twice for the same zone before the result is stored once and so
            // fires once.
            RegisterFetchCallback(zoneId, callback);

            if (isForRewardBasedVideo)
            {
                HZIncentivizedAd.Fetch(zoneId);
            }
            else
            {
                HZVideoAd.Fetch(zoneId);
            }
        }

        /// <summary>
        /// Each check is a separate if, so every state string is tested against all branches; show
        /// and audio states do nothing.
        /// </summary>
        private void DisplayListener(string adState, string adZone)
        {
            // Intersitial has been sent to the device's screen
            if (adState.Equals("show"))
            {
            }

            // Intersitial is closed
            if (adState.Equals("hide") && !isForRewardBasedVideo)
            {
                // Plain video ads get no completion event here, so a close counts as a successful,
                // fully watched view.
                PerformShowCallbacks(adZone, true, true);
            }

            // Intersitial has been clicked
            if (adState.Equals("click"))
            {
                // The zone is kept once, so several clicks still report a single true.
                if (!clickedAds.Contains(adZone))
                {
                    clickedAds.Add(adZone);
                }
            }

            // Waiting show callbacks get success and finishedWatching false; any recorded click is
            // still passed on and cleared.
            if (adState.Equals("failed"))
            {
                // Called when HeyZap was unable to display an interstitial. This could happen because of a network or SDK error,
                // or no ads being available to show.
                PerformShowCallbacks(adZone, false, false);
            }

            if (adState.Equals("available"))
            {
                // Called when an interstitial is available to show.
                PerformFetchCallbacks(adZone, true);
            }

            if (adState.Equals("fetch_failed"))
            {
                // Called when HeyZap was unable to load interstitials. This could happen because of a network or SDK error,
                // or no interstitials being available to clients.
                PerformFetchCallbacks(adZone, false);
            }

            if (adState.Equals("audio_starting"))
            {
            }

            if (adState.Equals("audio_finished"))
            {
            }

            // Incentivized ads

            if (adState.Equals("incentivized_result_complete") && isForRewardBasedVideo)
            {
                // For incentivized ads the result events, not hide, resolve show callbacks; only a
                // complete result reports finishedWatching true.
                PerformShowCallbacks(adZone, true, true);
            }

            if (adState.Equals("incentivized_result_incomplete") && isForRewardBasedVideo)
            {
                // An incomplete result still reports success, but with finishedWatching false.
                PerformShowCallbacks(adZone, true, false);
            }
        }

        // Callbacks

        private void RegisterFetchCallback(string adZone, Action<bool> callback)
        {
            // Creates the zone's list on first use.
            if (!fetchCallbacks.ContainsKey(adZone))
            {
                fetchCallbacks.Add(adZone, new List<Action<bool>>());
            }

            if (!fetchCallbacks[adZone].Contains(callback))
            {
                fetchCallbacks[adZone].Add(callback);
            }
        }

        /// <summary>
        /// Removes one callback and drops the zone key once its list is empty, keeping the rule
        /// that keys have waiters.
        /// </summary>
        private void UnregisterFetchCallback(string adZone, Action<bool> callback)
        {
            if (fetchCallbacks.ContainsKey(adZone) && fetchCallbacks[adZone].Contains(callback))
            {
                fetchCallbacks[adZone].Remove(callback);

                if (fetchCallbacks[adZone].Count == 0)
                {
                    fetchCallbacks.Remove(adZone);
                }
            }
        }

        private void RegisterShowCallback(string adZone, InterstitialClosedCallback callback)
        {
            if (!showCallbacks.ContainsKey(adZone))
            {
                showCallbacks.Add(adZone, new List<InterstitialClosedCallback>());
            }

            if (!showCallbacks[adZone].Contains(callback))
            {
                showCallbacks[adZone].Add(callback);
            }
        }

        private void UnregisterShowCallback(string adZone, InterstitialClosedCallback callback)
        {
            if (showCallbacks.ContainsKey(adZone) && showCallbacks[adZone].Contains(callback))
            {
                showCallbacks[adZone].Remove(callback);

                if (showCallbacks[adZone].Count == 0)
                {
                    showCallbacks.Remove(adZone);
                }
            }
        }

        /// <summary>
        /// The zone's list is taken out of the dictionary before the loop, so a callback that
        /// fetches the same zone again adds to a new list instead of changing the one being
        /// iterated, which would make foreach throw.
        /// </summary>
        private void PerformFetchCallbacks(string adZone, bool success)
        {
            if (fetchCallbacks.ContainsKey(adZone))
            {
                // Callbacks might get removed during this performance, so keep the list first
                List<Action<bool>> fetchCallbacksCopy = fetchCallbacks[adZone];

                // Remove the callbacks we will be performing
                fetchCallbacks.Remove(adZone);

                foreach (Action<bool> callback in fetchCallbacksCopy)
                {
                    callback(success);
                }
            }
        }

        private void PerformShowCallbacks(string adZone, bool success, bool finishedWatching)
        {
            // The click flag is read and cleared even when no callback waits, so a click never
            // carries over to the zone's next show.
            bool clicked = clickedAds.Contains(adZone);
            clickedAds.Remove(adZone);

            if (showCallbacks.ContainsKey(adZone))
            {
                // Callbacks might get removed during this performance, so keep the list first
                List<InterstitialClosedCallback> showCallbacksCopy = showCallbacks[adZone];

                // Remove the callbacks we will be performing
                showCallbacks.Remove(adZone);

                // Each waiting callback gets the same success, finishedWatching and click values.
                foreach (InterstitialClosedCallback callback in showCallbacksCopy)
                {
                    callback(success, finishedWatching, clicked);
                }
            }
        }
    }
}
