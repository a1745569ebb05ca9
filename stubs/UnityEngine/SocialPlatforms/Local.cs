// Stand-in for the Unity engine: the social platform of a device without one: nobody signs in.
namespace UnityEngine.SocialPlatforms {
	public class Local : ISocialPlatform {
		public ILocalUser localUser { get; } = new LocalUser();

		/// <summary>
		/// Nothing is shown: the local user is not signed in. The request is logged.
		/// </summary>
		public void ShowAchievementsUI() {
			Debug.Log("Achievements screen asked for; no user is signed in.");
		}
	}
}
