namespace Sticky.Utils.Flow {
	/// <summary>
	/// A layer of the flow stack, or the stack's root.
	/// </summary>
	public interface ILayerActivator {
		/// <summary>
		/// The topmost layer among this one and the layers pushed through it; this one when there
		/// are none.
		/// </summary>
		ILayerActivator TopLayer { get; }

		/// <summary>
		/// Puts a layer running data on top of the stack, pushed through this one. suspendBelow:
		/// the layers under it are not ticked while it is there. closeWithParent: the layer ends
		/// when this one ends.
		/// </summary>
		ILayerActivator PushStateMachine(IStateMachineData data, bool suspendBelow = true, bool closeWithParent = false);

		/// <summary>
		/// Ends the layer: its state is left, its view destroyed and it leaves the stack, with the
		/// layers that close with it. On the root, ends every layer.
		/// </summary>
		void Deactivate();
	}
}
