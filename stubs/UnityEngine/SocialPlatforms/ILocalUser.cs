// Stand-in for the Unity engine: the user of this device on a social platform.
using System;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }

		string userName { get; }

		void Authenticate(Action<bool, string> callback);
	}
}
