/*
 * A serialized asset, usable as a service, that maps emission IDs to prefabs and instantiates the
 * matching prefab at a given position and rotation.
 */
using Sticky.Utils;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class EmissionPrefabLibrary : ScriptableObject, IService
    {
        [SerializeField]
        private EmissionPrefabs[] emissionPrefabs;


        public GameObject InstantiateEmissionPrefab(EmissionID id, Vector3 position, Quaternion rotation)
        {
            // The search is linear and the first entry with the ID wins; an unknown ID returns
            // null and instantiates nothing.
            for (int i = 0; i < this.emissionPrefabs.Length; i++)
            {
                if (this.emissionPrefabs[i].ID == id)
                {
                    return GameObject.Instantiate(this.emissionPrefabs[i].Prefab, position, rotation);
                }
            }
            return null;
        }
        
        #region Nested Classes
        [System.Serializable]
        public class EmissionPrefabs
        {
            public EmissionID ID;
            public GameObject Prefab;
        }
        #endregion
    }
}
