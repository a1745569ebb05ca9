using System;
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

		public List<Objective> CreateObjectives()
		{
			var objectives = new List<Objective>();
			for (int i = 0; i < specifications.Count; i++)
			{
				var objective = (Objective)Activator.CreateInstance(Type.GetType(specifications[i].TypeName, true));
				objective.Initialize(offsetID + i, specifications[i].TargetValue);
				objectives.Add(objective);
			}
			return objectives;
		}

		/// <summary>
		/// Returns whether the scheduler moves on to another objective: the one after the completed
		/// objective, when there is one.
		/// </summary>
		public virtual bool OnObjectiveCompleted(Objective completedObjective)
		{
			return completedObjective.ID - offsetID + 1 < specifications.Count;
		}
	}
}
