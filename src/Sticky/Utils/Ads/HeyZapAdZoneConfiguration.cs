/*
 * Serializable per-zone entry pairing a game zone id with whether it serves reward-based video.
 */
using UnityEngine;
using System;

namespace Sticky.Utils.Ads
{
    [Serializable]
    public class HeyZapAdZoneConfiguration
    {
        [ConstantTag(typeof(string), typeof(AdZones))]
        public string GameZoneId;

        public bool IsRewardBasedVideo;
    }
}
