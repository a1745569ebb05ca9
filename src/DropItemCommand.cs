/*
 * Drops a carried item at a given position. Perform publishes a drop hint and an item-used event
 * before the drop animation starts; when it finishes, a Plank element is added back to the level
 * graph, the item leaves the inventory, and both the player's node and the item node are flagged
 * dirty before Completed is set. The graph comes from the World service when the command is built,
 * not from a parameter.
 */
using Game;
using Sticky.Utils.Animations;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class DropItemCommand : IPuzzleCommand
    {
        public DropItemCommand(Player player, Node item, Vector3 dropPosition)
        {
            this.player = player;
            this.item = item;
            this.dropPosition = dropPosition;

            // The World service has to be registered before this command is constructed, because
            // the graph is fetched here rather than inside Perform.
            graph = GlobalServiceLocator.Instance.Get<World>().Graph;
        }

        public InteractionInfo InteractionInfo { get; private set; }
        public bool Completed { get; private set; }

        public void Perform()
        {
            var dropItemAnimator = new DropItemAnimator(player, item, dropPosition);

            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.DROP_ITEM_COMMAND,
                player.CurrentNode.SurfacePosition, gizmoPosition: dropPosition));
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new ItemUsedEvent());

            dropItemAnimator.Animate(() =>
            {
                // Only plank items become graph nodes again; any other item is just removed from
                // the inventory.
                if (item.SourceElement is Plank)
                {
                    graph.AddNode(item.SourceElement);
                }

                player.Inventory.Lose(item);
                player.CurrentNode.Dirty = true;
                item.Dirty = true;

                Completed = true;
            });
        }

        private readonly Player player;
        private readonly Node item;
        private readonly Vector3 dropPosition;
        private readonly LevelGraph graph;
    }
}
