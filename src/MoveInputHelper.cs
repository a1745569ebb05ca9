/*
 * Matches screen swipes to movement links leaving the player's node at construction. Each swipe
 * from SwipeQueue starts a coroutine that compares the swipe direction with each link's projected
 * screen direction. The best match above a threshold becomes DetectedLink, after which the helper
 * stops listening and reports the swipe as handled to the queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sticky.Utils.Services;
using Sticky.Utils.InputHandling;

namespace Game
{
    public class MoveInputHelper : IDisposable
    {
        private readonly Node source;
        private readonly List<Link> links;
        private readonly SwipeQueue swipeManager;
        private readonly Sticky.Utils.ICoroutineService coroutines;
        private readonly ICameraService cameraService;
        private readonly Player player;
        /// <summary>
        /// Squared minimum swipe length, so a swipe must be longer than 50 units. Comparing squares
        /// avoids a square root.
        /// </summary>
        private const float SQR_MIN_SWIPE_LENGTH = 2500f;

        /// <summary>
        /// Highest dot product accepted so far. It is static, so every instance shares it, and it
        /// is reset only in the constructor.
        /// </summary>
        private static float maxDot;

        public MoveInputHelper(Player player, List<Link> links)
        {
            maxDot = float.NegativeInfinity;
            source = player.CurrentNode;
            this.links = links;
            this.player = player;
            DetectedLink = null;
            swipeManager = GlobalServiceLocator.Instance.Get<SwipeQueue>();
            coroutines = GlobalServiceLocator.Instance.Get<Sticky.Utils.ICoroutineService>();
            cameraService = GlobalServiceLocator.Instance.Get<ICameraService>();
            swipeManager.OnSwipeDetected += OnSwipeDetected;
        }

        public List<Link> Links { get { return links; } }
        public Link DetectedLink { get; private set; }

        public void Dispose()
        {
            swipeManager.OnSwipeDetected -= OnSwipeDetected;
        }

        private void OnSwipeDetected(SwipeManager.SwipeHandle swipeHandle)
        {
            coroutines.StartCoroutine(HandleSwipe(swipeHandle), this);
        }

        private System.Collections.IEnumerator HandleSwipe(SwipeManager.SwipeHandle swipeHandle)
        {
            // Yields one frame at a time while the handle converts to true or the player model is
            // hidden.
            while(swipeHandle || player.Model.Hidden)
            {
                yield return null;
            }

            var direction = swipeHandle.GeneralDirection;
            if (direction.sqrMagnitude > SQR_MIN_SWIPE_LENGTH)
            {
                var camera = cameraService.Camera;
                Link closestLink = null;

                for (int i = 0; i < links.Count; i++)
                {
                    var newNode = links[i].Other(source);
                    var currentNodePos = source.SurfacePosition;
                    var newNodePos = newNode.SurfacePosition;
                    // Setting the source to the target's height makes the screen direction reflect
                    // only the horizontal offset between the two nodes.
                    currentNodePos.y = newNodePos.y;
                    var screenDirection = camera.WorldToScreenPoint(newNode.SurfacePosition) - camera.WorldToScreenPoint(currentNodePos);


                    var dot = Vector3.Dot(swipeHandle.GeneralDirection.normalized, screenDirection.normalized);

                    // A dot above 0.75 means the swipe lies within about 41 degrees of the link's
                    // screen direction.
                    if (dot > 0.75f && dot > maxDot)
                    {
                        maxDot = dot;
                        closestLink = links[i];
                    }
                }

                if (closestLink != null)
                {
                    DetectedLink = closestLink;
                    // Once a link is found, the helper stops reacting to new swipes.
                    swipeManager.OnSwipeDetected -= OnSwipeDetected;
                    swipeManager.SwipeHandled(swipeHandle);
                }
            }
        }
    }
}
