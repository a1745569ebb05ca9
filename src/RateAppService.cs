using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Asks the player to review the app through the native prompt, which does not tell whether a
	/// review was given: the callback always hears that none was.
	/// </summary>
	public class RateAppService : IService
	{
		public delegate void AppRatedHandler(bool didReview);

		public void RateApp(AppRatedHandler onRated)
		{
			NativeReviewRequest.RequestReview();
			onRated(false);
		}
	}
}
