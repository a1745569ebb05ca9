/*
 * Draws a circle around an orbit center whose radius reaches the ISS transform, using a child
 * object placed and rotated like the center.
 */
using UnityEngine;

namespace Game
{
    public class ISSLineCreator : MonoBehaviour
    {
        [SerializeField]
        private Transform ISSOrbitCenter;
        [SerializeField]
        private Transform ISS;
        [SerializeField]
        private Material lineMaterial;
        [SerializeField]
        private float LineThickness = 0.002f;

        protected void Awake()
        {
            GameObject gameObject = new GameObject("Line");
            // The child takes the center's rotation, so the circle is laid out in the center's
            // orientation.
            gameObject.transform.parent = transform;
            gameObject.transform.position = ISSOrbitCenter.position;
            gameObject.transform.rotation = ISSOrbitCenter.rotation;
            // The radius is sampled once, in Awake; for example, an ISS 5 units from the center
            // gives a radius of 5, and later movement is not tracked.
            float rad = Vector3.Distance(ISSOrbitCenter.position, ISS.position);

            CircularLineRendererCreator lineCreator = new CircularLineRendererCreator(gameObject.transform, rad, lineMaterial, 180, LineThickness);
            lineCreator.Create();
        }
    }
}
