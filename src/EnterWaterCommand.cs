/*
 * Moves the player across a link into water. If the player holds a hammer, a drop-tool animation
 * plays first; the hammer is removed from the inventory in its callback, and only after that does
 * the water move begin. The move publishes an enter-water hint, records an impact on the Medium
 * layer with a water surface at the destination, plays the entry animation and then sets the
 * player's node and Completed.
 */
using Game.Animation;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class EnterWaterCommand : IPuzzleCommand
    {
        public EnterWaterCommand(Player player, Link link)
        {
            this.player = player;
            this.link = link;
            InteractionInfo = new InteractionInfo();
        }

        public InteractionInfo InteractionInfo { get; private set; }

        public bool Completed { get; private set; }

        public void Perform()
        {
            // If we have a hammer, drop it before.
            if (player.Inventory.Has<Hammer>())
            {
                var hammer = player.Inventory.Get<Hammer>();
                // The tool info is recorded with false before the drop animation, so it is already
                // in InteractionInfo when the impact info is added later.
                InteractionInfo.AddInfoComponent(new ToolInfo(hammer.SourceElement, false));
                
                var dropToolAnimator = new DropToolAnimator(player, hammer);

                dropToolAnimator.Animate(() =>
                {
                    // The hammer is lost before MovePlayer runs, so the water move starts with the
                    // hammer already gone from the inventory.
                    player.Inventory.Lose(hammer);
                    MovePlayer();
                });
            }
            else
            {
                MovePlayer();
            }
        }

        private void MovePlayer()
        {
            // Source and destination are worked out here, after any drop, using the player's
            // current node at that time; the end matching it is the source.
            var source = link.NodeA == player.CurrentNode ? link.NodeA : link.NodeB;
            var destination = link.NodeA == player.CurrentNode ? link.NodeB : link.NodeA;

            var enterWaterAnimator = new EnterWaterAnimator(player, source, destination);
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.ENTER_WATER_COMMAND,
                source.SurfacePosition, destination.SurfacePosition));

            // LayerMask.NameToLayer returns -1 when no layer named "Medium" exists, and that value
            // would be passed on unchanged.
            InteractionInfo.AddInfoComponent(new ImpactInfo(LayerMask.NameToLayer("Medium"), true, null, SurfaceIdentifiers.Water, destination.SurfacePosition));

            enterWaterAnimator.Animate(() =>
            {
                player.SetCurrentNode(destination, true, true);
                Completed = true;
            });
        }

        private readonly Player player;
        private readonly Link link;
    }
}
