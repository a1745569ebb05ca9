/*
 * Runs the environment's turn. Injection builds one executor per type from the player and graph
 * and sorts them. Entry runs the executors marked First, hands the list to the player, raises
 * EnvironmentExecutionEvent and, unless input is ignored, listens for swipes. Swipes speed up
 * Time.timeScale. Each Update runs the Continuous executors. Leaving sets the animator's
 * phase-complete flag, stops listening, restores normal speed, runs the Final executors and
 * disposes every executor.
 */
using System;
using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.InputHandling;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class ExecuteEnvironmentAction : Action, IUpdatable, IOnGUI
	{
		/// <summary>
		/// When set, swipes are never subscribed to, so this phase always runs at normal speed.
		/// </summary>
		[SerializeField] private bool ignoreInput;

		List<IEnvironmentExecutor> executors;
        Player player;
        LevelGraph graph;
        GlobalEvents globalEvents;
        SwipeQueue queue;

        /// <summary>
        /// Static, so one creator is shared by every instance; it is made lazily on the first
        /// injection.
        /// </summary>
        static TypeCreator<IEnvironmentExecutor> creator;
        int swipeCount;
        /// <summary>
        /// The time scale at the first swipe, and the divisor for the lerp in OnSwipeDetected.
        /// </summary>
        const int START_SPEEDUP = 1;
        const int MAX_SPEEDUP = 10;

        public void InjectDependencies (World world, GlobalEvents globalEvents, SwipeQueue queue)
        {
            graph = world.Graph;
            player = world.Player;
            this.queue = queue;
            this.globalEvents = globalEvents;

            if (creator == null)
            {
                creator = new TypeCreator<IEnvironmentExecutor> ();
            }

            // A fresh executor list is built on every injection.
            executors = creator.CreateAll (player, graph);

            // Ascending Priority, so lower values run first in each loop below; List.Sort is
            // unstable, so the order among equal priorities is not fixed.
            executors.Sort (
                (a, b) =>
                    {
                        return a.Priority.CompareTo (b.Priority);
                    }
            );
        }

        public override void OnActivate ()
        {
            base.OnActivate ();

            for(int i = 0; i < executors.Count; i++)
            {
                if (executors[i].First)
                {
                    executors[i].Execute();
                }
            }

            // The player keeps this same list, which EnvironmentTurnCompletedRule polls and
            // RecomputeLinksAction later consumes.
            player.SetEnvironmentExecutors(executors);

            globalEvents.Invoke(new EnvironmentExecutionEvent(executors));
            if (!ignoreInput)
            {
                queue.OnSwipeDetected += OnSwipeDetected;
            }
        }

        public override void OnDeactivate ()
        {
            base.OnDeactivate ();
            // The flag is set only when the player has an animator wrapper.
            if (player.AnimatorWrapper != null)
            {
                player.AnimatorWrapper.SetBool (AnimationConstants.EXECUTOR_PHASE_COMPLETE, true);
            }
            queue.OnSwipeDetected -= OnSwipeDetected;
            // Restores normal speed that OnSwipeDetected may have raised, and starts the next
            // phase's count over.
            Time.timeScale = 1;
            swipeCount = 0;

            // In priority order, each executor runs its final step if it has one and is then
            // disposed.
            for( int i = 0; i < executors.Count; i++ ) {
                if( executors[i].Final ) {
                    executors[i].Execute();
                }
                executors [i].Dispose();
            }

            executors.Clear ();
            // Null after leaving, so InjectDependencies must run again before the next OnActivate
            // or Update.
            executors = null;
        }

        public void Update ()
        {
            for(int i = 0; i < executors.Count; i++)
            {
                if (executors[i].Continuous)
                {
                    executors[i].Execute();
                }
            }

        }

        public void OnGUI ()
        {
        }

        private void OnSwipeDetected (SwipeManager.SwipeHandle handle)
        {
            swipeCount++;
            // Example: the 1st swipe gives t 0 and scale 1; the 3rd gives t 0.2 and scale 1.8; the
            // 11th gives t 1 and scale 5. Mathf.Lerp clamps t, so later swipes stay at 5.
            Time.timeScale = Mathf.Lerp (START_SPEEDUP, 5f, (swipeCount - 1) / (float)MAX_SPEEDUP);
        }
	}
}
