using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Plays the transition animations of a group of screen elements.
	/// </summary>
	public class LocalTransitionManagerService : IService
	{
		public void StartOutroAnimations(string group, System.Action onComplete)
		{
			throw new System.NotImplementedException();
		}
	}
}
