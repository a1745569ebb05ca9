using UnityEngine;
namespace Game
{
    public class ImpactInfo : IInteractionInfoComponent
    {
        public ImpactInfo(int impactLayer, bool playerImpact, PuzzleElement impactor, SurfaceIdentifiers surfaceIdentifier, Vector3 impactPosition)
        {
            ImpactLayer = impactLayer;
            PlayerImpact = playerImpact;
            Impactor = impactor;
            SurfaceIdentifier = surfaceIdentifier;
            ImpactPosition = impactPosition;
        }

        public int ImpactLayer { get; private set; }
        public bool PlayerImpact { get; private set; }
        public PuzzleElement Impactor { get; private set; }
        public SurfaceIdentifiers SurfaceIdentifier { get; private set; }
        public Vector3 ImpactPosition { get; private set; }
    }
}
