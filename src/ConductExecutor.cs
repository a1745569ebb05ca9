/*
 * Attaches lightning emissions to conductor nodes and keeps them pinned there. Each Execute
 * fetches all conductible nodes and runs one conduction pass for each. For shopping carts it also
 * starts a coroutine that repeats the pass every frame while the cart has momentum. Moving carts
 * are held in trackedConductors, and the executor counts as completed only when that list is
 * empty; the coroutine removes its cart and updates completion when the cart stops. Dispose stops
 * all coroutines started with this executor as context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class ConductExecutor: IEnvironmentExecutor
    {
        #region State
        private readonly LevelGraph graph;
        private readonly ICoroutineService coroutineService;
        /// <summary>
        /// Carts whose monitoring coroutine is running; shared by Execute and ContinuousConduction
        /// and used as the completion condition.
        /// </summary>
        private List<Node> trackedConductors;
        #endregion

        #region Construction
        public ConductExecutor(Player player, LevelGraph graph)
        {
            this.graph = graph;
            this.coroutineService = GlobalServiceLocator.Instance.Get<ICoroutineService>();
            this.trackedConductors = new List<Node>();
        }
        #endregion

        #region IEnvironmentExecutor implementation
        public bool Completed { get; private set;}

        public bool Continuous { get => false; }

        public int Priority { get => 100; }

        public bool Final { get => false; }

        public bool First { get => !Final; }

        public void Dispose()
        {
            coroutineService.StopContext(this);
        }

        public void Execute()
        {
            var conductors = graph.GetNodes<IConductible>();
            for (int i = 0; i < conductors.Count; i++)
            {
                // Continuously monitor cart conduction sources
                if(conductors[i].SourceElement is ShoppingCart && !trackedConductors.Contains(conductors[i]))
                {
                    // The Contains check keeps a cart that is already monitored from getting a
                    // second coroutine; the cart is added to the list inside the coroutine itself.
                    coroutineService.StartCoroutine(this.ContinuousConduction(conductors[i]), this);
                }
                HandleConduction(conductors[i]);
            }
            // With no moving carts this is true right after the pass; otherwise the coroutines set
            // it when the last cart stops.
            this.Completed = this.trackedConductors.Count == 0;
        }
        #endregion


        private void HandleConduction(Node conductor) 
        {
            // Anchor any Lightning emissions that are not anchored and have arrived at a conductor
            var nearbyEmissions = graph.GetNodesInPlusShape<Lightning>(conductor, 10, false);
            for (int i = 0; i < nearbyEmissions.Count; i++) 
            {
                Lightning light = (Lightning)nearbyEmissions[i].SourceElement;
                if(graph.NodeExists(light.Anchor))
                {
                    continue;
                }

                light.Anchor = conductor;
                light.Anchored();
            }

            // Search for all lightning nodes and check for a valid anchor.
            var lightningEmissions = graph.GetNodes<Lightning>();
            for (int i = 0; i < lightningEmissions.Count; i++)
            {
                Lightning light = (Lightning)lightningEmissions[i].SourceElement;
                // Handle an anchor that still exists
                if(light.Anchor != null && graph.NodeExists(light.Anchor) )
                {
                    // Parenting to the anchor's transform makes the emission follow it; it is then
                    // placed at the anchor's base position raised to the anchor's surface height,
                    // and the node position is refreshed from the transform.
                    light.transform.SetParent(light.Anchor.SourceElement.transform);
                    Vector3 positionAtHeight = light.Anchor.SourceElement.BaseTransform.position;
                    positionAtHeight.y = light.Anchor.SourceElement.SurfaceHeight;
                    lightningEmissions[i].SourceElement.transform.position = positionAtHeight;
                    lightningEmissions[i].UpdatePosition();
                }
                // Handle an anchor that died
                else if(light.Anchor != null && !graph.NodeExists(light.Anchor) )
                {
                    // An emission whose anchor was removed from the graph is taken out of the
                    // graph and its GameObject destroyed; emissions with no anchor are untouched.
                    graph.RemoveNode(light);
                    GameObject.Destroy(light.gameObject);
                }
            }
        }

        // Continuously monitors movement of conductors and conducts emissions when found on conductor.
        private IEnumerator ContinuousConduction(Node conductor)
        {
            IMovable movable = conductor.SourceElement as IMovable;
            this.trackedConductors.Add(conductor);
            bool conducted = false;
            // Runs one conduction pass per frame for as long as the cart keeps moving.
            while(movable.HasMomentum && !conducted)
            {
                HandleConduction(conductor);
                yield return null;
            }
            // Once more where the cart came to rest, which the last frame's pass has not seen.
            HandleConduction(conductor);
            this.trackedConductors.Remove(conductor);
            this.Completed = this.trackedConductors.Count == 0;
        }
    }
}
