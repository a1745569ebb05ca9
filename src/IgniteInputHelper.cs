/*
 * Creates one ignite button per flammable node, at that node's gizmo position and facing, and
 * registers each with the shared base so the pressed node becomes InteractedObject. An empty
 * sequence creates no buttons, so no press can occur.
 */
using System.Collections.Generic;
using UnityEngine;
using Sticky.Utils.Services;

namespace Game
{
    public class IgniteInputHelper : InteractionInputHelper
    {
        public IgniteInputHelper(Player player, IEnumerable<Node> flammableNodes)
        {
            foreach (var node in flammableNodes)
            {
                var gizmo = node.SourceElement as IGizmo;
                var gizmoPos = gizmo.GizmoPosition();
                var gizmoForward = gizmo.GizmoForward();
                var input = GenerateInputComponent(InteractionPrefabs.InteractionType.IgniteButton, gizmoPos, gizmoForward);
                AddInteractor(input, node);
            }
        }
    }
}
