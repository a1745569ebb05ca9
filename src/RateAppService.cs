using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Asks the player to review the app and reports whether a review was given.
	/// </summary>
	public class RateAppService : IService
	{
		public delegate void AppRatedHandler(bool didReview);

		/// <summary>
		/// The native prompt does not tell whether the player reviewed, so none is reported.
		/// </summary>
		public void RateApp(AppRatedHandler onRated)
		{
			NativeReviewRequest.RequestReview();
			onRated(false);
		}
	}
}
