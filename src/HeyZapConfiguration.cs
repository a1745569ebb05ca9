/*
 * Holds HeyZap settings as a Unity asset: a publisher id, a flag for automatic video fetching and
 * a list of per-zone entries, all exposed read-only through properties and offered as a service.
 */
using System.Collections.Generic;
using UnityEngine;
using Sticky.Utils.Services;
using Sticky.Utils.Ads;

namespace Game
{
    public class HeyZapConfiguration : ScriptableObject, IService
    {
        [SerializeField]
        private List<HeyZapAdZoneConfiguration> configuration;

        [SerializeField]
        private string publisherId = "YOUR_HEYZAP_PUBLISHER_ID";

        [SerializeField]
        private bool disableAutomaticVideoFetching = true;

        public string PublisherId
        {
            get
            {
                return publisherId;
            }
        }

        public bool DisableAutomaticVideoFetching
        {
            get
            {
                return disableAutomaticVideoFetching;
            }
        }

        public HeyZapAdZoneConfiguration[] Configuration
        {
            get
            {
                // ToArray builds a fresh array on every read, so changing the returned array
                // leaves the serialized list untouched.
                return configuration.ToArray();
            }
        }
    }
}
