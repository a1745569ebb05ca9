using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Asks the player to review the app and reports whether a review was given.
	/// </summary>
	public class RateAppService : IService
	{
		public delegate void AppRatedHandler(bool didReview);

		public void RateApp(AppRatedHandler onRated)
		{
			throw new System.NotImplementedException();
		}
	}
}
