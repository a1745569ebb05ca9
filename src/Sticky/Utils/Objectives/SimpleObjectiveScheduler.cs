using System.Collections.Generic;

namespace Sticky.Utils.Objectives
{
	/// <summary>
	/// Creates objectives from their specifications, numbering them from offsetID.
	/// </summary>
	public class SimpleObjectiveScheduler
	{
		private List<ObjectiveSpecification> specifications;
		private int offsetID;

		public SimpleObjectiveScheduler(List<ObjectiveSpecification> specifications, int offsetID)
		{
			this.specifications = specifications;
			this.offsetID = offsetID;
		}

		/// <summary>
		/// Returns whether the scheduler moves on to another objective.
		/// </summary>
		public virtual bool OnObjectiveCompleted(Objective completedObjective)
		{
			throw new System.NotImplementedException();
		}
	}
}
