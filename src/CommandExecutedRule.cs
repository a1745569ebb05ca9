/*
 * A node rule that holds while the injected Player has a non-null Command. InjectDependencies must
 * run before Valid is read.
 */
using Sticky.Utils.NodeCore;

namespace Game
{
    public class CommandExecutedRule : Rule
    {
        private Player player;

        public override bool Valid
        {
            get { return player.Command != null; }
        }

        public void InjectDependencies(Player player)
        {
            this.player = player;
        }
    }
}
