using System;
using System.Collections.Generic;
using Sticky.Utils.Flow;
using Sticky.Utils.NodeCore;
using UnityEngine;
using Action = Sticky.Utils.NodeCore.Action;

namespace Sticky.Utils.Services {
	/// <summary>
	/// A flow asset. The first state is entered first. A transition leaves its from state when its
	/// event type (if any) was raised on the layer's channel or the global events while the state
	/// was active, and all its rules are valid; an empty to ends the layer.
	/// </summary>
	public class StateMachineData : ScriptableObject, IStateMachineData {
		[Serializable]
		public class State {
			public string name;
			/// <summary>
			/// Shown while the flow is in this state or in the next states that name the same view.
			/// </summary>
			public GameObject view;
			public List<Action> actions = new List<Action>();
		}

		[Serializable]
		public class Transition {
			public string from;
			public string to;
			/// <summary>
			/// Full name of an IEvent type; empty when the transition waits on rules alone.
			/// </summary>
			public string eventType;
			public List<Rule> rules = new List<Rule>();
		}

		[SerializeField]
		private List<State> states = new List<State>();
		[SerializeField]
		private List<Transition> transitions = new List<Transition>();
		[SerializeField]
		private GameObject view;

		public List<State> States { get { return states; } }
		public List<Transition> Transitions { get { return transitions; } }
		public GameObject View { get { return view; } }
	}
}
