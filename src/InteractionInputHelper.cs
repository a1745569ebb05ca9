/*
 * Shared base for button-style inputs. Subclasses create prefab buttons and register them through
 * AddInteractor, which ties each button to a node, highlights that node and listens for presses. A
 * press sets InputReceived and records the node as InteractedObject for the owning input to read,
 * and Dispose turns every highlight off and disposes every button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sticky.Utils.Services;

namespace Game
{
    public abstract class InteractionInputHelper : IDisposable
    {
        private InteractionPrefabs prefabs;
        protected readonly Dictionary<IInputComponent, Node> interactors = new Dictionary<IInputComponent, Node>();

        protected InteractionInputHelper()
        {
            
        }

        /// <summary>
        /// Resolves the InteractionPrefabs service on first use and caches it for later calls.
        /// </summary>
        protected InteractionPrefabs Prefabs { get { return prefabs = prefabs ?? GlobalServiceLocator.Instance.Get<InteractionPrefabs>(); } }
        public bool InputReceived { get; protected set; }
        public Node InteractedObject { get; protected set; }

        public void Dispose()
        {
            foreach (var interactor in interactors.Keys)
            {
                var node = interactors[interactor];
                SetHighlight(node, false);
                interactor.Dispose();
            }
        }

        protected IInputComponent GenerateInputComponent(InteractionPrefabs.InteractionType interactionType, Vector3 gizmoPos, Vector3 gizmoForward)
        {
            return Prefabs.InstantiateInteractionPrefab(interactionType, gizmoPos, gizmoForward);
        }

        protected void SetHighlight(Node node, bool active = true)
        {
            // Elements that do not implement IHighlighted are left unchanged.
            var highlight = node.SourceElement as IHighlighted;
            if (highlight != null)
            {
                if (active)
                {
                    highlight.SetHighlightActive();
                }
                else
                {
                    highlight.SetHighlightInactive();
                }
            }
        }

        protected virtual void AddInteractor(IInputComponent interactor, Node node)
        {
            interactor.OnInputReceived += OnInputReceived;
            // Adding the same component twice throws, after the handler has already been attached.
            interactors.Add(interactor, node);
            SetHighlight(node);
        }


        protected void OnInputReceived(IInputComponent c)
        {
            InputReceived = true;
            // A later press replaces InteractedObject, and nothing here clears InputReceived.
            InteractedObject = interactors[c];
        }
    }
}
