/*
 * Offers a static RequestReview call; as written, calling it has no effect.
 */
using UnityEngine;

namespace Game
{
	public static class NativeReviewRequest
	{
		public static void RequestReview()
		{
		}
	}
}
