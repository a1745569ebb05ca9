namespace Game
{
    public class GatherDataInteractionInfo : IInteractionInfoComponent
    {
        public GatherDataInteractionInfo(IDataPoint dataPoint)
        {
            DataPoint = dataPoint;
        }

        public IDataPoint DataPoint { get; private set; }
    }
}
