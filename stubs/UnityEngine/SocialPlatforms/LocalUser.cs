// Stand-in for the Unity engine: the local user of a device without a social platform: not signed
// in, and sign-in fails.
using System;

namespace UnityEngine.SocialPlatforms {
	public class LocalUser : ILocalUser {
		public bool authenticated {
			get { return false; }
		}

		/// <summary>
		/// Nobody is signed in, so there is no name.
		/// </summary>
		public string userName {
			get { return string.Empty; }
		}

		public void Authenticate(Action<bool, string> callback) {
			callback(false, "No social platform on this device");
		}
	}
}
