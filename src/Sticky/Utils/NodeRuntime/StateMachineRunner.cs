using System;
using System.Collections.Generic;
using System.Reflection;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;
using UnityEngine;
using Action = Sticky.Utils.NodeCore.Action;

namespace Sticky.Utils.NodeRuntime {
	/// <summary>
	/// Runs one flow for one layer, on its own copies of the flow's actions and rules.
	/// Entering a state injects and activates the rules of its transitions, then its actions.
	/// Each tick takes the first transition with rules that already holds; if none, it updates the
	/// state's IUpdatable nodes, then takes the first transition whose event (if it has one) was
	/// raised since the state was entered and whose rules are all valid.
	/// </summary>
	public class StateMachineRunner {
		private class RuntimeState {
			public string Name;
			public GameObject View;
			public List<Action> Actions = new List<Action>();
			public List<RuntimeTransition> Transitions = new List<RuntimeTransition>();
		}

		private class RuntimeTransition {
			public string To;
			public Type EventType;
			public bool EventRaised;
			public List<Rule> Rules = new List<Rule>();
		}

		private readonly Dictionary<string, RuntimeState> states = new Dictionary<string, RuntimeState>();
		private readonly RuntimeState firstState;
		private readonly IDependencyInjector injector;
		private readonly IEventDispatcher channel;
		private readonly IEventDispatcher globalEvents;
		private readonly ILayerActivator layer;

		private readonly List<Action> activeActions = new List<Action>();
		private readonly List<Rule> activeRules = new List<Rule>();
		private RuntimeState current;
		private GameObject viewSource;
		private GameObject view;
		private bool running;

		public string CurrentState { get { return current != null ? current.Name : null; } }

		public StateMachineRunner(IStateMachineData data, IDependencyInjector injector, IEventDispatcher channel, IEventDispatcher globalEvents, ILayerActivator layer) {
			this.injector = injector;
			this.channel = channel;
			this.globalEvents = globalEvents;
			this.layer = layer;

			foreach (var stateData in data.States) {
				var state = new RuntimeState { Name = stateData.name, View = stateData.view };
				foreach (var action in stateData.actions) {
					state.Actions.Add(Copy(action));
				}
				states.Add(state.Name, state);
				if (firstState == null) {
					firstState = state;
				}
			}
			foreach (var transitionData in data.Transitions) {
				var transition = new RuntimeTransition { To = transitionData.to };
				if (!string.IsNullOrEmpty(transitionData.eventType)) {
					transition.EventType = FindType(transitionData.eventType);
				}
				foreach (var rule in transitionData.rules) {
					transition.Rules.Add(Copy(rule));
				}
				states[transitionData.from].Transitions.Add(transition);
			}
		}

		public void Start() {
			running = true;
			channel.SubscribeToAnyEvent(OnAnyEvent);
			globalEvents.SubscribeToAnyEvent(OnAnyEvent);
			if (firstState != null) {
				Enter(firstState);
			}
		}

		public void Stop() {
			if (!running) {
				return;
			}
			running = false;
			channel.UnsubscribeToAnyEvent(OnAnyEvent);
			globalEvents.UnsubscribeToAnyEvent(OnAnyEvent);
			if (current != null) {
				current = null;
				Exit();
			}
			ShowView(null);
		}

		public void Update() {
			var state = current;
			// A guarded exit that already holds is taken before the state's nodes tick again.
			if (state == null || TakeReady(state, true)) {
				return;
			}
			foreach (var node in Nodes()) {
				var updatable = node as IUpdatable;
				if (updatable != null) {
					updatable.Update();
					if (current != state) {
						return;
					}
				}
			}
			TakeReady(state, false);
		}

		private bool TakeReady(RuntimeState state, bool guardedOnly) {
			foreach (var transition in state.Transitions) {
				if ((!guardedOnly || transition.Rules.Count > 0) && Ready(transition)) {
					Take(transition);
					return true;
				}
			}
			return false;
		}

		public void OnGUI() {
			var state = current;
			foreach (var node in Nodes()) {
				var gui = node as IOnGUI;
				if (gui != null && current == state) {
					gui.OnGUI();
				}
			}
		}

		private bool Ready(RuntimeTransition transition) {
			if (transition.EventType != null && !transition.EventRaised) {
				return false;
			}
			foreach (var rule in transition.Rules) {
				if (!rule.Valid) {
					return false;
				}
			}
			return true;
		}

		private void Take(RuntimeTransition transition) {
			current = null;
			Exit();
			if (!running) {
				return;
			}
			if (string.IsNullOrEmpty(transition.To)) {
				layer.Deactivate();
			} else {
				Enter(states[transition.To]);
			}
		}

		private void Enter(RuntimeState state) {
			current = state;
			activeActions.Clear();
			activeRules.Clear();
			ShowView(state.View);
			foreach (var transition in state.Transitions) {
				transition.EventRaised = false;
				foreach (var rule in transition.Rules) {
					injector.Inject(rule);
					activeRules.Add(rule);
					rule.OnActivate();
					if (current != state) {
						return;
					}
				}
			}
			foreach (var action in state.Actions) {
				injector.Inject(action);
				activeActions.Add(action);
				action.OnActivate();
				if (current != state) {
					return;
				}
			}
		}

		/// <summary>
		/// Keeps the view (or its absence, once something removed it) when the state names the same
		/// one; else replaces it with a copy of the state's view, injected like the state's nodes.
		/// </summary>
		private void ShowView(GameObject stateView) {
			if (stateView == viewSource) {
				return;
			}
			if (view != null) {
				UnityEngine.Object.Destroy(view);
			}
			viewSource = stateView;
			if (stateView != null) {
				view = UnityEngine.Object.Instantiate(stateView);
				injector.InjectGameObject(view);
			}
		}

		private void Exit() {
			var actions = activeActions.ToArray();
			var rules = activeRules.ToArray();
			activeActions.Clear();
			activeRules.Clear();
			foreach (var action in actions) {
				action.OnWillDeactivate();
			}
			foreach (var action in actions) {
				action.OnDeactivate();
			}
			foreach (var rule in rules) {
				rule.OnDeactivate();
			}
		}

		private List<object> Nodes() {
			var nodes = new List<object>(activeRules);
			nodes.AddRange(activeActions);
			return nodes;
		}

		private void OnAnyEvent(IEvent evt) {
			if (current == null) {
				return;
			}
			foreach (var transition in current.Transitions) {
				if (transition.EventType != null && transition.EventType.IsInstanceOfType(evt)) {
					transition.EventRaised = true;
				}
			}
		}

		/// <summary>
		/// A new node of the same type with the serialized fields of the flow's node, so that every
		/// layer starts from the data and keeps its own state.
		/// </summary>
		private static T Copy<T>(T node) {
			var type = node.GetType();
			var copy = System.Activator.CreateInstance(type, true);
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType) {
				foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!field.IsInitOnly && !field.IsNotSerialized && (field.IsPublic || field.IsDefined(typeof(SerializeField), true))) {
						field.SetValue(copy, field.GetValue(node));
					}
				}
			}
			return (T)copy;
		}

		private static Type FindType(string fullName) {
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				var type = assembly.GetType(fullName);
				if (type != null) {
					return type;
				}
			}
			throw new TypeLoadException("No type named '" + fullName + "'.");
		}
	}
}
