/*
 * Holds the player's per-scope state: current graph node, momentum, queued puzzle inputs, command,
 * environment executors, inventory, history and checkpoints. SetModel must run before Start, since
 * the per-frame Update reads the model transform. SetGraph enables the redirect away from
 * non-linkable nodes in SetCurrentNode. Node changes go through SetCurrentNode, SnapToClosestNode
 * or UpdateCurrentNodeIfNecessary, and each raises OnNodeEntered only when the node differs. Stop
 * disposes inputs and the graphics updater, unsubscribes Update and clears collections, leaving
 * the instance ready for the next SetModel and Start.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.Animations;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.Services;
using Sticky.Utils.Actors;
using Sticky.Utils.Bones;

namespace Game {
	public class Player : IScopedService, IMovable, IAnimated, IHaveBoneLookup, IPuzzleObjectProperty{
		public readonly Stack<HistoryEntry> History;
		public readonly Inventory Inventory;

		public enum SurfaceMode {
			ON_SOLID,
			ON_FLOATING,
			IN_WATER
		}

		public class HistoryEntry {
			public GameObject SourceElement;
			public List<string> inputs = new List<string>();
			public string command = "<waiting for input>";
		}

		/// <summary>
		/// Starts as an empty handler, so it can be invoked without a null check when nobody has
		/// subscribed.
		/// </summary>
		private Action<Node> nodeEntered = node => { };

		public event Action<Node> OnNodeEntered {
			add { nodeEntered += value; }
			remove { nodeEntered -= value; }
		}

		public Node CurrentNode { get; private set; }
		public List<IPuzzleInput> Inputs { get; private set; }
		public List<IEnvironmentExecutor> EnvironmentExecutors { get; private set; }
		public IPuzzleCommand Command { get; private set; }
		public PlayerStartLocation Model { get; private set; }
		public AnimatorWrapper AnimatorWrapper { get; private set; }
		public BiomechanicStateHandler StateHandler { get; private set; }
		public BoneTypeLookup BoneLookup { get; private set; }
		public List<CheckpointData> Checkpoints { get; private set; }

		public Vector3 GraphicPosition => Model.transform.position;
		private Vector3 momentum;
		public Vector3 Momentum {
			get { return momentum; }
			// MomentumDirection is assigned only here, so it always follows the latest Momentum.
			set {
				momentum = value;
				MomentumDirection = value.SafeNormalize(Vector3.zero);
			}
		}
		public Vector3 MomentumDirection { get; private set; }
		public bool Alive { get; private set; }

		/// <summary>
		/// Uses the squared length to avoid a square root; a zero vector reports false.
		/// </summary>
		public bool HasMomentum => Momentum.sqrMagnitude > Mathf.Epsilon;

		/// <summary>
		/// Trails the model position, eased each frame in Update, and is published to shaders as
		/// _PlayerPosition.
		/// </summary>
		private Vector3 lerpPositionForPipShading;
		/// <summary>
		/// Source element of the current node, kept so UpdateCurrentNodeIfNecessary can look for a
		/// replacement node on the same element after the graph changes.
		/// </summary>
		private PuzzleElement currentPuzzleElement;

		private LevelGraph graph;
		private PlayerGraphicsUpdater graphicsUpdater;

		private readonly ICallbackService callbackService;
		private readonly GlobalEvents globalEvents;

		public IVehicle CurrentVehicle { get; set; }
		

		public Player(ICallbackService callbackService, GlobalEvents globalEvents) {
			this.globalEvents = globalEvents;
			this.callbackService = callbackService;
			 
			Inventory = new Inventory();
			Inputs = new List<IPuzzleInput>();
			EnvironmentExecutors = new List<IEnvironmentExecutor>();
			Checkpoints = new List<CheckpointData>();
			Command = null;

			History = new Stack<HistoryEntry>();
			Alive = true;
		}

		/// <summary>
		/// Finds the animator, root-motion applier and state handler among the model's children.
		/// Resetting the shading position to the model keeps Update from easing in from a previous
		/// model's location.
		/// </summary>
		public void SetModel(PlayerStartLocation location) {
			Model = location;

			AnimatorWrapper = new AnimatorWrapper(Model.GetComponentInChildren<Animator>());
			BoneLookup = new BoneTypeLookup(Model.transform);

			var applier = Model.GetComponentInChildren<TransformRootMotionApplier>();

			applier.Initialize(AnimatorWrapper, Model.transform, true, true);

			StateHandler = Model.GetComponentInChildren<BiomechanicStateHandler>();

			graphicsUpdater = new PlayerGraphicsUpdater(this, location);

			lerpPositionForPipShading = Model.transform.position;
		}

		public void SetGraph(LevelGraph graph) {
			this.graph = graph;
		}

		public void SetAnimatedPosition(Vector3 position) {
			this.Model.transform.position = position;
		}

		public void AddCheckpoint(Node checkpoint) {
			Checkpoints.Add(new CheckpointData(checkpoint));
		}

		public void ResetCheckpoint() {
			Checkpoints.Clear();
		}

		/// <summary>
		/// Re-enters the current node, snapping the model onto its surface. Momentum becomes zero
		/// unless a non-linkable node is redirected to a neighbour.
		/// </summary>
		public void Center() {
			SetCurrentNode(CurrentNode);
		}

		/// <summary>
		/// Moves to the surface node nearest the model's position. It leaves momentum alone and
		/// skips the non-linkable redirect.
		/// </summary>
		public void SnapToClosestNode(LevelGraph graph) {
			var nearestNode = graph.FindNearest<ISurface>(GraphicPosition);

			if (CurrentNode != nearestNode) {
				nodeEntered(nearestNode);
			}
			CurrentNode = nearestNode;

			currentPuzzleElement = nearestNode.SourceElement;
			SetAnimatedPosition(nearestNode.SurfacePosition);
		}

		/// <summary>
		/// When a graph is set and the node's element is not linkable, this substitutes the nearby
		/// surface node with the smallest squared distance. For example, neighbours at 4 and 1 give
		/// the one at 1; with no neighbours the node stays. Momentum is the vector from the old
		/// node to the new one and is skipped on first placement, while CurrentNode is null.
		/// </summary>
		public void SetCurrentNode(Node node, bool updateMomentum = true, bool updatePosition = true) {
			var nearestDistance = float.PositiveInfinity;
			Node nearestNode = null;
			if (graph != null && !node.SourceElement.IsLinkable) {
				var nearby = graph.GetNearby<ISurface>(node, false, false);
				for (var i = 0; i < nearby.Count; i++) {
					var distance = Vector3.SqrMagnitude(nearby[i].SurfacePosition - node.SurfacePosition);
					if (distance < nearestDistance) {
						nearestDistance = distance;
						nearestNode = nearby[i];
					}
				}
			}
			if(nearestNode != null) {
				Debug.LogWarning("NEAREST FOUND: " + nearestNode.SourceElement.name + " (" + graph.GetLinksFrom(nearestNode).Count + ")" , nearestNode.SourceElement);
			}
			node = nearestNode ?? node;

			if (CurrentNode != null) {
				if (updateMomentum) {
					Momentum = node.SurfacePosition - CurrentNode.SurfacePosition;
				}
			}
			if(CurrentNode != node) {
				nodeEntered(node);
			}
			CurrentNode = node;
			currentPuzzleElement = node.SourceElement;

			if (updatePosition) {
				SetAnimatedPosition(node.SurfacePosition);
			}
		}

		/// <summary>
		/// Matches by stored position rather than node identity, so a rebuilt node at the same
		/// surface position still counts.
		/// </summary>
		public bool HasCheckpoint(Node checkpointNode) {
			foreach (var data in Checkpoints) {
				if (data.Position == checkpointNode.SurfacePosition) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Requires SetModel first, because the subscribed Update reads Model.transform.
		/// </summary>
		public void Start() {
			Alive = true;
			callbackService.UpdateEvent += Update;
		}

		/// <summary>
		/// Unsubscribes Update before Model is nulled, so the per-frame shader update never reads a
		/// missing model. Alive is reset to true so the next run starts alive.
		/// </summary>
		public void Stop() {
			foreach (var input in Inputs) {
				input.Dispose();
			}

			callbackService.UpdateEvent -= Update;

			CurrentVehicle = null;

			Momentum = Vector3.zero;

			graphicsUpdater.Dispose();
			AnimatorWrapper = null;

			CurrentNode = null;
			StateHandler = null;

			graphicsUpdater = null;
			Model = null;

			Command = null;
			graph = null;

			currentPuzzleElement = null;

			Alive = true;

			Inventory.Clear();
			History.Clear();
			Inputs.Clear();
			EnvironmentExecutors.Clear();
		}

		public void ConsumeInput() {
			Inputs.Clear();
		}

		public void ConsumeCommand() {
			Command = null;
		}

		public void ConsumeEnvironmentExecutors() {
			EnvironmentExecutors.Clear();
		}

		/// <summary>
		/// PlayerDiedEvent fires only on the transition from alive to dead, so repeated calls raise
		/// it once.
		/// </summary>
		public void Kill() {
			if (Alive) {
				globalEvents.Invoke(new PlayerDiedEvent());
			}
			Alive = false;
		}

		/// <summary>
		/// Appends rather than replaces; queued inputs remain until ConsumeInput clears them.
		/// </summary>
		public void SetInput(List<IPuzzleInput> inputs) {
			Inputs.AddRange(inputs);
		}

		/// <summary>
		/// Appends to the queued executors until ConsumeEnvironmentExecutors clears them.
		/// </summary>
		public void SetEnvironmentExecutors(List<IEnvironmentExecutor> executors) {
			EnvironmentExecutors.AddRange(executors);
		}

		public void SetCommand(IPuzzleCommand command) {
			Command = command;
		}

		/// <summary>
		/// If the graph no longer contains CurrentNode, this picks the node on the same puzzle
		/// element closest to the old node's position and moves there through SetCurrentNode, which
		/// also updates momentum. If no node matches, it only logs an error and CurrentNode keeps
		/// the old node.
		/// </summary>
		public void UpdateCurrentNodeIfNecessary(LevelGraph graph) {
			if (!graph.NodeExists(CurrentNode)) {
				var distance = float.PositiveInfinity;
				Node replacement = null;
				
				for (var i = 0; i < graph.Nodes.Count; i++) {
					var node = graph.Nodes[i];
					if (currentPuzzleElement != node.SourceElement) {
						continue;
					}
					
					var newDistance = (node.SurfacePosition - CurrentNode.SurfacePosition).sqrMagnitude;
					if (newDistance < distance) {
						distance = newDistance;
						replacement = node;
					}
				}
				if(replacement == null) {
					Debug.LogError("NO REPLACEMENT NODE FOR PLAYER FOUND!");
				} else {
					SetCurrentNode(replacement);
				}
			}
		}

		private void Update() {
			// Lerping by Time.deltaTime closes about 1/60 of the remaining gap each frame at 60
			// fps, giving a smoothly lagging position.
			lerpPositionForPipShading = Vector3.Lerp(lerpPositionForPipShading, Model.transform.position, Time.deltaTime);
			Shader.SetGlobalVector("_PlayerPosition", lerpPositionForPipShading);
		}

		
		/// <summary>
		/// Pairs a checkpoint node with its surface position as captured at creation, which
		/// HasCheckpoint compares against.
		/// </summary>
		public class CheckpointData {
			public readonly Node Checkpoint;
			public readonly Vector3 Position;

			public CheckpointData(Node checkpoint) {
				Checkpoint = checkpoint;
				Position = checkpoint.SurfacePosition;
			}
		}
	}
}
