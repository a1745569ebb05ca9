/*
 * Holds a set of collected item nodes and keeps each node's ICollectible IsCollected flag in step
 * with whether the node is in the set. Gain and Lose change the set, set the flag and raise the
 * matching event only when membership actually changes, and they return whether it did. The
 * generic overloads look for the first item whose source element is of the given type. Clear
 * resets every flag but raises no ItemLostEvent.
 */
using System;
using System.Collections.Generic;

namespace Game
{
    public class Inventory
    {
        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event InventoryChangedHandler ItemGainedEvent = (Node item) => { };
        public event InventoryChangedHandler ItemLostEvent = (Node item) => { };

        private readonly HashSet<Node> items = new HashSet<Node>();

        public bool Gain(Node item)
        {
            if (items.Add(item))
            {
                // Every item's SourceElement must implement ICollectible, or this cast throws.
                var collectible = (ICollectible)item.SourceElement;
                collectible.IsCollected = true;

                ItemGainedEvent(item);
                return true;
            }
            return false;
        }

        public bool Lose(Node item)
        {
            if (items.Remove(item))
            {
                var collectible = (ICollectible)item.SourceElement;
                collectible.IsCollected = false;

                ItemLostEvent(item);
                return true;
            }
            return false;
        }

        public bool Lose<T>() where T : ICollectible
        {
            // HashSet enumeration order is unspecified, so when several items match T, which one
            // gets removed is not defined.
            foreach (var item in items)
            {
                if (item.SourceElement is T)
                {
                    return Lose(item);
                }
            }
            return false;
        }

        public bool Has(Node item)
        {
            return items.Contains(item);
        }

        public bool Has<T>() where T : ICollectible
        {
            foreach (var item in items)
            {
                if (item.SourceElement is T)
                {
                    return Has(item);
                }
            }
            return false;
        }

        public Node Get<T>() where T : ICollectible
        {
            foreach (var item in items)
            {
                if (item.SourceElement is T)
                {
                    return item;
                }
            }
            return null;
        }

        public void Clear()
        {
            foreach (var item in items)
            {
                var collectible = (ICollectible)item.SourceElement;
                collectible.IsCollected = false;
            }

            items.Clear();
        }

        public delegate void InventoryChangedHandler(Node item);
    }
}
