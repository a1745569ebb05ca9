using System.Collections.Generic;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Shows and hides the current on electrified elements: a blank effect on the element's
	/// surface while it is live.
	/// </summary>
	public class ElectrifyService : IService {
		private readonly Dictionary<IElectrifiable, GameObject> currents = new Dictionary<IElectrifiable, GameObject>();

		public void TryElectrify(LevelGraph graph, IElectrifiable electrifiable) {
			GameObject current;
			if (currents.TryGetValue(electrifiable, out current) && current) {
				return;
			}
			var element = (PuzzleElement)electrifiable;
			current = new GameObject("Current");
			current.transform.SetParent(element.transform, false);
			current.transform.position = graph.GetNode(element).SurfacePosition;
			currents[electrifiable] = current;
		}

		public void StopElectrify(LevelGraph graph, IElectrifiable electrifiable) {
			GameObject current;
			if (currents.TryGetValue(electrifiable, out current)) {
				currents.Remove(electrifiable);
				Object.Destroy(current);
			}
		}
	}
}
