namespace Game
{
    public class PuzzleElementInteractionInfo : IInteractionInfoComponent
    {
        public PuzzleElementInteractionInfo(PuzzleElement interactable)
        {
            Interactable = interactable;
        }

        public PuzzleElement Interactable { get; private set; }
    }
}
