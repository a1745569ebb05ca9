/*
 * A SimpleObjectiveScheduler whose OnObjectiveCompleted always returns false; construction is left
 * to the base class.
 */
using System.Collections.Generic;
using Sticky.Utils.Objectives;

namespace Game
{
	public class MissionObjectiveScheduler : SimpleObjectiveScheduler
	{
		public MissionObjectiveScheduler(List<ObjectiveSpecification> specifications, int offsetID) : base(specifications, offsetID)
		{
			
		}

		public override bool OnObjectiveCompleted(Objective completedObjective)
		{
			return false;
		}

	}
}
