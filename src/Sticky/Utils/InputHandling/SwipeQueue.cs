using System;
using System.Collections.Generic;
using Sticky.Utils.Services;

namespace Sticky.Utils.InputHandling
{
	/// <summary>
	/// The service through which handlers hear the swipes of a SwipeManager. A swipe stays queued
	/// while it is in progress and nobody has handled it, so a handler that subscribes during a
	/// swipe still gets it.
	/// </summary>
	public class SwipeQueue : IService
	{
		private readonly List<SwipeManager.SwipeHandle> queue = new List<SwipeManager.SwipeHandle>();
		private Action<SwipeManager.SwipeHandle> handlers;

		public SwipeQueue(SwipeManager swipeManager)
		{
			swipeManager.OnSwipeDetected += Enqueue;
		}

		public event Action<SwipeManager.SwipeHandle> OnSwipeDetected
		{
			add
			{
				handlers += value;
				queue.RemoveAll(IsOver);
				foreach (var swipe in queue.ToArray())
				{
					value(swipe);
				}
			}
			remove
			{
				handlers -= value;
			}
		}

		/// <summary>
		/// A handled swipe is no longer given to handlers that subscribe later.
		/// </summary>
		public void SwipeHandled(SwipeManager.SwipeHandle swipe)
		{
			queue.Remove(swipe);
		}

		private void Enqueue(SwipeManager.SwipeHandle swipe)
		{
			queue.RemoveAll(IsOver);
			queue.Add(swipe);
			if (handlers != null)
			{
				handlers(swipe);
			}
		}

		private static bool IsOver(SwipeManager.SwipeHandle swipe)
		{
			return !swipe;
		}
	}
}
