namespace Sticky.Utils.NodeCore {
	/// <summary>
	/// A flow node ticked every frame while its state is active.
	/// </summary>
	public interface IUpdatable {
		void Update();
	}
}
