/*
 * Raises the Blocked flag while this scoped service is started and lowers it when stopped;
 * GameInputNotBlockedRule reads it.
 */
using Sticky.Utils.Flow;
using Sticky.Utils.Services;
using UnityEngine.UI;

namespace Game
{
	public class BlockGameInputService : IScopedService
	{
		public bool Blocked { get; private set; }

		public void Start()
		{
			Blocked = true;
		}

		public void Stop()
		{
			Blocked = false;
		}
	}
}
