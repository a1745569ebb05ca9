namespace Game
{
    public class SurfaceNavigationInfo : IInteractionInfoComponent
    {
        public SurfaceNavigationInfo(PuzzleElement source, PuzzleElement destination)
        {
            Source = source;
            Destination = destination;
        }

        public PuzzleElement Source { get; private set; }
        public PuzzleElement Destination { get; private set; }
    }
}
