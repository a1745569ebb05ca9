namespace Game {
	/// <summary>
	/// Two neighbouring surface nodes a character can move between, in either direction. Which move
	/// it gives is for the rules to decide from its ends.
	/// </summary>
	public class Link {
		public Link(Node nodeA, Node nodeB) {
			NodeA = nodeA;
			NodeB = nodeB;
		}

		public Node NodeA { get; private set; }
		public Node NodeB { get; private set; }

		/// <summary>
		/// The end that is not the given node.
		/// </summary>
		public Node Other(Node node) {
			return node == NodeA ? NodeB : NodeA;
		}
	}
}
