using Sticky.Utils.Data;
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

		private DataContainer saveData;

		/// <summary>
		/// Numbers the objective within its collection and keys its save data.
		/// </summary>
		public int ID { get; private set; }

		/// <summary>
		/// Identifies the objective's type, e.g. for stored solutions.
		/// </summary>
		public string TypeIdentifier
		{
			get { return GetType().Name; }
		}

		public float CurrentValue { get; protected set; }

		public float TargetValue { get; protected set; }

		public float Progress
		{
			get { return CurrentValue / TargetValue; }
		}

		public bool Completed { get; protected set; }

		public bool Awarded { get; protected set; }

		public void Initialize(int id, float targetValue)
		{
			ID = id;
			TargetValue = targetValue;
		}

		/// <summary>
		/// Reads Completed and Awarded from the save data; Store writes them back into it.
		/// </summary>
		public void Load(DataContainer saveData)
		{
			this.saveData = saveData;
			Completed = saveData.GetInt(ID + "C", 0) == 1;
			Awarded = saveData.GetInt(ID + "A", 0) == 1;
		}

		public void Store()
		{
			saveData.Set(ID + "C", Completed ? 1 : 0);
			saveData.Set(ID + "A", Awarded ? 1 : 0);
		}

		/// <summary>
		/// Grants what the run achieved.
		/// </summary>
		public void Award()
		{
			Awarded |= Completed;
		}

		public void ForceComplete()
		{
			Completed = true;
			Awarded = true;
			Store();
		}

		public void Track(IEventDispatcher channel)
		{
			eventChannel = channel;
			StartTracking();
		}

		public void Untrack()
		{
			StopTracking();
		}

		protected abstract void StartTracking();

		protected abstract void StopTracking();
	}
}
