namespace Game
{

    public class BreakableInfo : IInteractionInfoComponent
    {
        public BreakableInfo(ICollectible toolUsed, SurfaceIdentifiers surfaceType, PuzzleElement breakable)
        {
            ToolUsed = toolUsed;
            SurfaceType = surfaceType;
            Breakable = breakable;
        }

        public PuzzleElement Breakable { get; private set; }
        public ICollectible ToolUsed { get; private set; }
        public SurfaceIdentifiers SurfaceType { get; private set; }
    }
}
