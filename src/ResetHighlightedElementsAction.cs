/*
 * A node action that, on entry, finds every graph node whose element is highlighted and switches
 * its highlight off.
 */
using System;
using System.Collections.Generic;
using Sticky.Utils.InputHandling;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class ResetHighlightedElementsAction : Action
	{
        private LevelGraph graph;

        public ResetHighlightedElementsAction() {}

        public void InjectDependencies(World world)
        {
            this.graph = world.Graph;
        }

        public override void OnActivate ()
        {
            base.OnActivate();
            List<Node> nodes = graph.GetNodes<IHighlighted>();
            foreach (var n in nodes) {
                // The cast relies on GetNodes<IHighlighted> returning only nodes whose source
                // element implements IHighlighted.
                var highlighted = n.SourceElement as IHighlighted;
                highlighted.SetHighlightInactive ();
            }
        }

        public override void OnDeactivate ()
        {
            base.OnDeactivate();
        }
    }
}
