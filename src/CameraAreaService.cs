/*
 * Keeps the list of enabled camera areas and answers which one contains a world position, checking
 * them in registration order.
 */
using System.Collections.Generic;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class CameraAreaService : IService
    {
        private List<CameraArea> areas = new List<CameraArea>();
        public void RegisterCameraArea(CameraArea cameraArea)
        {
            // Keeps an area from being listed twice if it registers again without unregistering
            // first.
            if (!areas.Contains(cameraArea))
            {
                areas.Add(cameraArea);
            }
        }
        public void UnregisterCameraArea(CameraArea cameraArea)
        {
            areas.Remove(cameraArea);
        }
        public CameraArea GetAreaForPosition(Vector3 position)
        {
            foreach (CameraArea area in areas)
            {
                // Only the player box is tested; where areas overlap the earliest registered one
                // wins, and null means that no area contains the position.
                if (area.PlayerBounds.Contains(position))
                {
                    return area;
                }
            }
            return null;
        }
    }
}
