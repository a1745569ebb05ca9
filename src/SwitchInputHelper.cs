namespace Game {
	/// <summary>
	/// Places one switch button at the node's gizmo and highlights the node.
	/// </summary>
	public sealed class SwitchInputHelper : InteractionInputHelper {
		public SwitchInputHelper(Player player, Node node) {
			// The node's element must implement IGizmo.
			var gizmo = node.SourceElement as IGizmo;
			var input = GenerateInputComponent(InteractionPrefabs.InteractionType.SwitchButton, gizmo.GizmoPosition(), gizmo.GizmoForward());

			AddInteractor(input, node);
		}
	}
}
