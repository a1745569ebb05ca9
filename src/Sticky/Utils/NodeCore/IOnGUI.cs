namespace Sticky.Utils.NodeCore {
	/// <summary>
	/// A flow node called in every GUI pass while its state is active.
	/// </summary>
	public interface IOnGUI {
		void OnGUI();
	}
}
