using Sticky.Utils.Animations;

namespace Game {
	/// <summary>
	/// The door of a vehicle, on its left or right side.
	/// </summary>
	public interface IVehicleEntrance : IGizmo {
		IVehicle Vehicle { get; }
		AnimatorWrapper AnimatorWrapper { get; }
		DirectionCommand Side { get; }
	}
}
