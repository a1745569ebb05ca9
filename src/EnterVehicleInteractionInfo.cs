namespace Game
{
    public class EnterVehicleInteractionInfo : IInteractionInfoComponent
    {
        public EnterVehicleInteractionInfo(IVehicleEntrance entrance)
        {
            Entrance = entrance;
        }

        public IVehicleEntrance Entrance { get; private set; }
    }
}
