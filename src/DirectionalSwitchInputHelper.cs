/*
 * Places one left or right switch button beside a node's gizmo, shifted sideways so the two
 * directions sit apart. It then registers the button with the shared helper base, which handles
 * highlighting and tracks the press.
 */
using UnityEngine;
using Sticky.Utils.Services;

namespace Game
{
    public sealed class DirectionalSwitchInputHelper : InteractionInputHelper
    {
        public DirectionalSwitchInputHelper(Player player, Node node, DirectionCommand direction)
        {
            var prefabs = GlobalServiceLocator.Instance.Get<InteractionPrefabs>();
            var gizmo = node.SourceElement as IGizmo;
            var gizmoForward = gizmo.GizmoForward();
            var gizmoPos = gizmo.GizmoPosition();

            Direction = direction;
            // Any direction other than Left gets the right-hand button prefab.
            var type = direction == DirectionCommand.Left 
                ? InteractionPrefabs.InteractionType.SwitchButtonLeft 
                : InteractionPrefabs.InteractionType.SwitchButtonRight;

            // The cross product of up and forward gives the gizmo's right. For forward (0,0,1)
            // this is (1,0,0) scaled to (0.35,0,0).
            var right = Vector3.Cross(Vector3.up, gizmoForward) * 0.35f;
            // Left moves the button by minus right. A gizmo at (2,0,5) facing (0,0,1) puts the
            // left button at (1.65,0,5) and the right button at (2.35,0,5).
            var offset = direction == DirectionCommand.Left ? -right : right;
            GizmoPosition = gizmoPos + offset;
            var interactor = prefabs.InstantiateInteractionPrefab(type, GizmoPosition, gizmoForward);
            AddInteractor(interactor, node);
        }

        public Vector3 GizmoPosition { get; private set; }
        public DirectionCommand Direction { get; private set; }
    }
}
