using System.Collections.Generic;

namespace Sticky.Utils.Objectives
{
	/// <summary>
	/// The objectives of one mission, saved together.
	/// </summary>
	public interface IObjectiveCollection
	{
		IEnumerable<Objective> CurrentObjectives { get; }

		void Save();
	}
}
