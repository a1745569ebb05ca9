// Stand-in for the Unity engine: the social platform of a device without one: nobody signs in.
namespace UnityEngine.SocialPlatforms {
	public class Local : ISocialPlatform {
		public ILocalUser localUser { get; } = new LocalUser();

		/// <summary>
		/// Nothing is shown: the local user is not signed in.
		/// </summary>
		public void ShowAchievementsUI() {
		}
	}
}
