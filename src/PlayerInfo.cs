namespace Game
{
    public class PlayerInfo : IInteractionInfoComponent
    {
        public PlayerInfo(Player player)
        {
            Player = player;
        }

        public Player Player { get; private set; }
    }
}
