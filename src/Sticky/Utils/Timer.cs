using UnityEngine;

namespace Sticky.Utils {
	/// <summary>
	/// A span of game time from its creation. True while it runs; a default Timer has expired.
	/// </summary>
	public struct Timer {
		private readonly float endTime;

		public Timer(float seconds) {
			endTime = Time.time + seconds;
		}

		public bool expired {
			get { return Time.time >= endTime; }
		}

		public static implicit operator bool(Timer timer) {
			return !timer.expired;
		}
	}
}
