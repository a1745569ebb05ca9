using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// The level as nodes (one per puzzle element, several for a multi-node element) and links
	/// between neighbouring surface nodes: one grid step apart in x or z, surfaces at most
	/// MAX_LINK_HEIGHT apart in y. Links follow the node positions and are rebuilt for dirty nodes;
	/// whether an end can be stood on (linkable, nothing blocking on top) is read when links are
	/// asked for.
	/// </summary>
	public class LevelGraph : IDisposable {
		public const float MAX_LINK_HEIGHT = 1f;

		/// <summary>
		/// Slack for positions that sit on the grid up to float error.
		/// </summary>
		public const float TOLERANCE = 0.1f;

		private readonly List<Node> nodes = new List<Node>();
		private readonly Dictionary<Node, List<Link>> links = new Dictionary<Node, List<Link>>();

		public LevelGraph(IList<PuzzleElement> elements) {
			for (int i = 0; i < elements.Count; i++) {
				AddNode(elements[i]);
			}
			LinkDirtyNodes();
		}

		/// <summary>
		/// Raised after RecomputeLinks has rebuilt the links of the dirty nodes.
		/// </summary>
		public event Action OnRecomputeComplete;

		public List<Node> Nodes => nodes;

		/// <summary>
		/// Adds the element's nodes, dirty, so the next RecomputeLinks links them.
		/// </summary>
		public void AddNode(PuzzleElement element) {
			var multiNode = element as MultiNodePuzzleElement;
			var count = multiNode != null ? multiNode.NodeCount : 1;
			for (int i = 0; i < count; i++) {
				var node = new Node(element, i);
				node.Dirty = true;
				nodes.Add(node);
				links.Add(node, new List<Link>());
			}
		}

		/// <summary>
		/// Removes every node of the element with its links.
		/// </summary>
		public void RemoveNode(PuzzleElement element) {
			for (int i = nodes.Count - 1; i >= 0; i--) {
				var node = nodes[i];
				if (!ReferenceEquals(node.SourceElement, element)) {
					continue;
				}
				ClearLinks(node);
				links.Remove(node);
				nodes.RemoveAt(i);
			}
		}

		public bool NodeExists(Node node) {
			return nodes.Contains(node);
		}

		/// <summary>
		/// The element's first node, or null.
		/// </summary>
		public Node GetNode(PuzzleElement element) {
			for (int i = 0; i < nodes.Count; i++) {
				if (ReferenceEquals(nodes[i].SourceElement, element)) {
					return nodes[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Nodes whose element is a T and passes the filter, if one is given.
		/// </summary>
		public List<Node> GetNodes<T>(Predicate<T> filter = null) {
			var result = new List<Node>();
			for (int i = 0; i < nodes.Count; i++) {
				if (nodes[i].SourceElement is T element && (filter == null || filter(element))) {
					result.Add(nodes[i]);
				}
			}
			return result;
		}

		/// <summary>
		/// Each multi-node element that is a T, once.
		/// </summary>
		public List<T> GetUniqueMultiNode<T>() {
			var result = new List<T>();
			for (int i = 0; i < nodes.Count; i++) {
				if (nodes[i].SourceElement is MultiNodePuzzleElement && nodes[i].SourceElement is T element && !result.Contains(element)) {
					result.Add(element);
				}
			}
			return result;
		}

		/// <summary>
		/// The usable links from the node: both ends linkable and free of blocking elements on top.
		/// A node outside the graph has none.
		/// </summary>
		public List<Link> GetLinksFrom(Node node) {
			var result = new List<Link>();
			List<Link> nodeLinks;
			if (!links.TryGetValue(node, out nodeLinks) || !CanStandOn(node)) {
				return result;
			}
			for (int i = 0; i < nodeLinks.Count; i++) {
				if (CanStandOn(nodeLinks[i].Other(node))) {
					result.Add(nodeLinks[i]);
				}
			}
			return result;
		}

		/// <summary>
		/// T nodes in the node's column and the four next to it (and the diagonal ones if asked), at
		/// any height.
		/// </summary>
		public List<Node> GetNearby<T>(Node node, bool includeDiagonals, bool includeSelf) {
			var result = new List<Node>();
			for (int i = 0; i < nodes.Count; i++) {
				var other = nodes[i];
				if ((other == node && !includeSelf) || !(other.SourceElement is T)) {
					continue;
				}
				var dx = Mathf.Abs(other.SurfacePosition.x - node.SurfacePosition.x);
				var dz = Mathf.Abs(other.SurfacePosition.z - node.SurfacePosition.z);
				if (dx > 1f + TOLERANCE || dz > 1f + TOLERANCE) {
					continue;
				}
				if (!includeDiagonals && dx + dz > 1f + TOLERANCE) {
					continue;
				}
				result.Add(other);
			}
			return result;
		}

		/// <summary>
		/// The T node whose surface is closest to the position, or null.
		/// </summary>
		public Node FindNearest<T>(Vector3 position) {
			Node nearest = null;
			var nearestDistance = float.PositiveInfinity;
			for (int i = 0; i < nodes.Count; i++) {
				if (!(nodes[i].SourceElement is T)) {
					continue;
				}
				var distance = (nodes[i].SurfacePosition - position).sqrMagnitude;
				if (distance < nearestDistance) {
					nearestDistance = distance;
					nearest = nodes[i];
				}
			}
			return nearest;
		}

		/// <summary>
		/// T nodes whose surface lies within the radius of the position.
		/// </summary>
		public List<Node> GetNodesAtPosition<T>(Vector3 position, float radius) {
			var result = new List<Node>();
			for (int i = 0; i < nodes.Count; i++) {
				if (nodes[i].SourceElement is T && (nodes[i].SurfacePosition - position).sqrMagnitude <= radius * radius) {
					result.Add(nodes[i]);
				}
			}
			return result;
		}

		/// <summary>
		/// The surface node whose top is at the position and can be stood on, or null.
		/// </summary>
		public Node FreeSurfaceAt(Vector3 position) {
			return nodes.Find(node => node.SourceElement is ISurface && IsNear(node.SurfacePosition, position) && CanStandOn(node));
		}

		/// <summary>
		/// T nodes on the straight lines in x and z through the centre node, up to range cells away,
		/// the centre's column included; with sameHeightOnly, only those with the centre's surface
		/// height.
		/// </summary>
		public List<Node> GetNodesInPlusShape<T>(Node center, int range, bool sameHeightOnly) {
			var result = new List<Node>();
			for (int i = 0; i < nodes.Count; i++) {
				if (!(nodes[i].SourceElement is T)) {
					continue;
				}
				var offset = nodes[i].SurfacePosition - center.SurfacePosition;
				var dx = Mathf.Abs(offset.x);
				var dz = Mathf.Abs(offset.z);
				var onArm = (dx < TOLERANCE && dz < range + TOLERANCE) || (dz < TOLERANCE && dx < range + TOLERANCE);
				if (onArm && (!sameHeightOnly || Mathf.Abs(offset.y) < TOLERANCE)) {
					result.Add(nodes[i]);
				}
			}
			return result;
		}

		/// <summary>
		/// True for the same node, or when one node stands on the other or both stand on the same
		/// spot.
		/// </summary>
		public bool OnSameNode(Node a, Node b) {
			return a == b
				|| IsNear(a.Position, b.Position)
				|| IsNear(a.Position, b.SurfacePosition)
				|| IsNear(b.Position, a.SurfacePosition);
		}

		/// <summary>
		/// Marks the node and every node in its column or the four next to it, at any height, for
		/// relinking. An element moved by one cell still has its old place among them.
		/// </summary>
		public void MarkSurroundingDirty(Node node) {
			for (int i = 0; i < nodes.Count; i++) {
				var offset = nodes[i].SurfacePosition - node.SurfacePosition;
				if (Mathf.Abs(offset.x) + Mathf.Abs(offset.z) < 1f + TOLERANCE) {
					nodes[i].Dirty = true;
				}
			}
		}

		public void RecomputeLinks() {
			LinkDirtyNodes();
			if (OnRecomputeComplete != null) {
				OnRecomputeComplete();
			}
		}

		public void Dispose() {
			nodes.Clear();
			links.Clear();
			OnRecomputeComplete = null;
		}

		/// <summary>
		/// Drops every link of a dirty node and links it again from its current position.
		/// </summary>
		private void LinkDirtyNodes() {
			var dirty = nodes.FindAll(node => node.Dirty);
			for (int i = 0; i < dirty.Count; i++) {
				ClearLinks(dirty[i]);
			}
			for (int i = 0; i < dirty.Count; i++) {
				var node = dirty[i];
				for (int j = 0; j < nodes.Count; j++) {
					var other = nodes[j];
					if (other != node && AreNeighbours(node, other) && !AreLinked(node, other)) {
						var link = new Link(node, other);
						links[node].Add(link);
						links[other].Add(link);
					}
				}
				node.Dirty = false;
			}
		}

		private void ClearLinks(Node node) {
			var nodeLinks = links[node];
			for (int i = 0; i < nodeLinks.Count; i++) {
				links[nodeLinks[i].Other(node)].Remove(nodeLinks[i]);
			}
			nodeLinks.Clear();
		}

		private bool AreLinked(Node a, Node b) {
			var nodeLinks = links[a];
			for (int i = 0; i < nodeLinks.Count; i++) {
				if (nodeLinks[i].Other(a) == b) {
					return true;
				}
			}
			return false;
		}

		private static bool AreNeighbours(Node a, Node b) {
			if (!(a.SourceElement is ISurface) || !(b.SourceElement is ISurface)) {
				return false;
			}
			var offset = b.SurfacePosition - a.SurfacePosition;
			var dx = Mathf.Abs(offset.x);
			var dz = Mathf.Abs(offset.z);
			var oneStep = (Mathf.Abs(dx - 1f) < TOLERANCE && dz < TOLERANCE) || (Mathf.Abs(dz - 1f) < TOLERANCE && dx < TOLERANCE);
			return oneStep && Mathf.Abs(offset.y) <= MAX_LINK_HEIGHT + TOLERANCE;
		}

		/// <summary>
		/// A node can be stood on when its element is linkable and no blocking element of another
		/// element stands on its surface.
		/// </summary>
		private bool CanStandOn(Node node) {
			if (!node.SourceElement.IsLinkable) {
				return false;
			}
			for (int i = 0; i < nodes.Count; i++) {
				var other = nodes[i];
				if (!ReferenceEquals(other.SourceElement, node.SourceElement) && other.SourceElement.IsBlocking && IsNear(other.Position, node.SurfacePosition)) {
					return false;
				}
			}
			return true;
		}

		private static bool IsNear(Vector3 a, Vector3 b) {
			return (a - b).sqrMagnitude < 0.25f;
		}
	}
}
