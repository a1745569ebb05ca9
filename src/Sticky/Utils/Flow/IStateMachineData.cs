using System.Collections.Generic;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.Flow {
	/// <summary>
	/// A flow: its states, the first of which is entered first, the transitions between them, and
	/// the view shown while the flow's layer is up.
	/// </summary>
	public interface IStateMachineData {
		List<StateMachineData.State> States { get; }
		List<StateMachineData.Transition> Transitions { get; }
		GameObject View { get; }
	}
}
