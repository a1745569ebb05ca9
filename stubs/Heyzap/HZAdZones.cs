// Replacement for the Heyzap ads SDK: the zones of one kind of ad, without network, behind HZVideoAd
// and HZIncentivizedAd. A fetch makes the zone available; a show of an available zone reports "show"
// then the kind's closing state and uses the ad up; a show of an unavailable zone reports "failed".
using System;
using System.Collections.Generic;

namespace Heyzap {
	internal class HZAdZones {
		private readonly string closingState;
		private readonly HashSet<string> availableTags = new HashSet<string>();

		public HZAdZones(string closingState) {
			this.closingState = closingState;
		}

		public Action<string, string> Listener { get; set; }

		public bool IsAvailable(string tag) {
			return availableTags.Contains(tag);
		}

		public void Fetch(string tag) {
			availableTags.Add(tag);
			Listener?.Invoke("available", tag);
		}

		public void Show(string tag) {
			if (!availableTags.Remove(tag)) {
				Listener?.Invoke("failed", tag);
				return;
			}

			Listener?.Invoke("show", tag);
			Listener?.Invoke(closingState, tag);
		}
	}
}
