using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A door of the vehicle it is placed under. The player gets in from the cell beside it, on its
	/// side of its right axis, and gets out there again; the door plays on the vehicle's animator.
	/// </summary>
	public class VehicleEntrance : PuzzleElement, IVehicleEntrance {
		[SerializeField]
		private Transform gizmoRoot;
		[SerializeField]
		private DirectionCommand side = DirectionCommand.Right;

		public IVehicle Vehicle => GetComponentInParent<IVehicle>();

		public AnimatorWrapper AnimatorWrapper => ((IAnimated)Vehicle).AnimatorWrapper;

		public DirectionCommand Side => side;

		/// <summary>
		/// The point beside the door, level with the vehicle's base.
		/// </summary>
		public Vector3 OutsidePosition => Position + (side == DirectionCommand.Left ? -transform.right : transform.right);

		public Vector3 GizmoPosition() {
			return gizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return gizmoRoot.forward;
		}
	}
}
