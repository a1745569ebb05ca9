namespace Game
{
    public class ExitVehicleInteractionInfo : IInteractionInfoComponent
    {
        public ExitVehicleInteractionInfo(IVehicleEntrance entrance)
        {
            Entrance = entrance;
        }

        public IVehicleEntrance Entrance { get; private set; }
    }
}
