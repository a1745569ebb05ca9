using System;
using UnityEngine;

namespace Sticky.Utils.InputHandling
{
	/// <summary>
	/// Turns the pointer into swipes. A press that moves at least MIN_SWIPE_DISTANCE pixels from
	/// where it went down is reported once, while it is still held (or in the frame it is released);
	/// its handle follows the pointer until release.
	/// </summary>
	public class SwipeManager : MonoBehaviour
	{
		/// <summary>
		/// One swipe. It converts to true while the pointer is still down.
		/// </summary>
		public class SwipeHandle
		{
			private readonly Vector2 start;
			private Vector2 end;
			private bool inProgress = true;

			public SwipeHandle(Vector2 start)
			{
				this.start = start;
				end = start;
			}

			/// <summary>
			/// Screen-space vector from the press to the current (or final) pointer position, in
			/// pixels.
			/// </summary>
			public Vector2 GeneralDirection { get { return end - start; } }

			internal void MoveTo(Vector2 position)
			{
				end = position;
			}

			internal void End()
			{
				inProgress = false;
			}

			public static implicit operator bool(SwipeHandle handle)
			{
				return !ReferenceEquals(handle, null) && handle.inProgress;
			}
		}

		/// <summary>
		/// Shorter drags are not swipes.
		/// </summary>
		private const float MIN_SWIPE_DISTANCE = 20f;

		public event Action<SwipeHandle> OnSwipeDetected;

		private bool tracking;
		private Vector2 pressPosition;
		private SwipeHandle current;

		private void Update()
		{
			if (Input.GetMouseButtonDown(0))
			{
				tracking = true;
				pressPosition = Input.mousePosition;
				current = null;
			}

			if (!tracking)
			{
				return;
			}

			Vector2 position = Input.mousePosition;
			bool released = !Input.GetMouseButton(0);

			if (ReferenceEquals(current, null))
			{
				if ((position - pressPosition).sqrMagnitude >= MIN_SWIPE_DISTANCE * MIN_SWIPE_DISTANCE)
				{
					current = new SwipeHandle(pressPosition);
					current.MoveTo(position);
					// A swipe detected in the frame of release is already over when reported.
					if (released)
					{
						current.End();
					}
					if (OnSwipeDetected != null)
					{
						OnSwipeDetected(current);
					}
				}
			}
			else
			{
				current.MoveTo(position);
			}

			if (released)
			{
				tracking = false;
				if (!ReferenceEquals(current, null))
				{
					current.End();
					current = null;
				}
			}
		}
	}
}
