/*
 * Ends the level when performed: it raises a WinEvent and sets Completed at once, with no
 * animation or hint; the constructor stores neither of its arguments.
 */
using Game;
using Sticky.Utils;
using Sticky.Utils.Events;
using UnityEngine;
using Sticky.Utils.Services;

namespace Game
{
    public class ExitCommand : IPuzzleCommand
    {
        public ExitCommand(Player player, Node exitNode)
        {
            InteractionInfo = new InteractionInfo();
        }

        public InteractionInfo InteractionInfo { get; private set; }
        public bool Completed { get; private set; }

        public void Perform()
        {
            var events = GlobalServiceLocator.Instance.Get<GlobalEvents>();

            events.Invoke(new WinEvent());
            Completed = true;
        }
    }
}
