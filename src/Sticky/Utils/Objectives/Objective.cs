using Sticky.Utils.Events;

namespace Sticky.Utils.Objectives
{
	/// <summary>
	/// A goal tracked through the events of a channel: CurrentValue counts towards TargetValue.
	/// Completed is what the run achieved; Awarded is what has been granted to the player.
	/// </summary>
	public abstract class Objective
	{
		protected IEventDispatcher eventChannel;

		/// <summary>
		/// Identifies the objective's type, e.g. for stored solutions.
		/// </summary>
		public string TypeIdentifier
		{
			get { throw new System.NotImplementedException(); }
		}

		public float CurrentValue { get; protected set; }

		public float TargetValue { get; protected set; }

		public float Progress
		{
			get { return CurrentValue / TargetValue; }
		}

		public bool Completed { get; protected set; }

		public bool Awarded { get; protected set; }

		public void ForceComplete()
		{
			throw new System.NotImplementedException();
		}

		protected abstract void StartTracking();

		protected abstract void StopTracking();
	}
}
