// Stand-in for the Unity engine: the entry to the social platform; its local user is not signed in.
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Social {
		public static ISocialPlatform Active { get; } = new Local();
	}
}
