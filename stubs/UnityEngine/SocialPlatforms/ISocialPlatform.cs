// Stand-in for the Unity engine: a social platform (Game Center, Google Play Games...).
namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform {
		ILocalUser localUser { get; }

		void ShowAchievementsUI();
	}
}
