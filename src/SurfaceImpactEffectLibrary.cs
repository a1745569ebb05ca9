/*
 * Asset-backed service that spawns surface impact effects, matching object entries by impactor
 * type and surface or player entries by surface alone. For each matching entry, GetImpactEffect
 * picks a prefab by layer, and a clone is placed at the position and destroyed after ten seconds;
 * several matching entries each spawn their own effect.
 */
namespace Game {
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Sticky.Utils;
    using Sticky.Utils.Services;

    public class SurfaceImpactEffectLibrary : ScriptableObject, IService {
        /// <summary>
        /// Pairs a LayerMask with an effect prefab referenced by the Effect string, which the
        /// getter turns into a GameObject.
        /// </summary>
        [Serializable] public struct ImpactSizeReference {
            public LayerMask Layer;
            [GUIDResource(typeof(GameObject))] public string Effect;
            private GameObject effectPrefab;

            public GameObject EffectPrefab { 
                get {
                    // When effectPrefab is unset, loads it via Effect.Load and keeps it in
                    // effectPrefab before returning it.
                    if (effectPrefab == null) {
                        effectPrefab = Effect.Load<GameObject>();
                    }
                    return effectPrefab;
                }
            }
        }

        [Serializable] public struct ObjectImpactEffects {
            [MultiTypeDropdown(typeof(IPushable), typeof(IPullable))] 
            public string Impactor;
            public SurfaceIdentifiers SurfaceType;
            public List<ImpactSizeReference> ImpactEffects;
        }

        [Serializable] public struct PlayerImpactEffects {
            public SurfaceIdentifiers SurfaceType;
            public List<ImpactSizeReference> ImpactEffects;
        }

        [SerializeField] private List<PlayerImpactEffects> playerImpactEffects;
        [SerializeField] private List<ObjectImpactEffects> objectImpactEffects;

        public void InstantiateEffect(Vector3 position, int layer, SurfaceIdentifiers surface, Type impactor) {
            for (int i = 0; i < objectImpactEffects.Count; i++) {
                // Both the impactor type check and the surface must match, and the loop keeps
                // going past the first match.
                if (objectImpactEffects[i].Impactor.IsOfType(impactor)) {
                    if (objectImpactEffects[i].SurfaceType == surface) {
                        GameObject effectPrefab = GetImpactEffect(objectImpactEffects[i].ImpactEffects, layer);
                        if (effectPrefab != null) {
                            GameObject newEffect = Instantiate(effectPrefab);
                            newEffect.transform.position = position;
                            // Unity destroys the spawned clone ten seconds after creation, so it
                            // never outlives that span.
                            Destroy(newEffect, 10.0f);
                        }
                    }
                }
            }
        }

        public void InstantiateEffect(Vector3 position, int layer, SurfaceIdentifiers surface) {
            for (int i = 0; i < playerImpactEffects.Count; i++) {
                if (playerImpactEffects[i].SurfaceType == surface) {
                    GameObject effectPrefab = GetImpactEffect(playerImpactEffects[i].ImpactEffects, layer);
                    if (effectPrefab != null) {
                        GameObject newEffect = Instantiate(effectPrefab);
                        newEffect.transform.position = position;
                        Destroy(newEffect, 10.0f);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first entry in list order whose Layer contains layer, else null; e.g. masks
        /// {8} then {8,9} give the first for layer 8, the second for 9, and null for 3.
        /// </summary>
        private GameObject GetImpactEffect(List<ImpactSizeReference> impactEffects, int layer) {
            for (int i = 0; i < impactEffects.Count; i++) {
                if (impactEffects[i].Layer.Contains(layer)) { 
                    return impactEffects[i].EffectPrefab; 
                }
            }
            return null;
        }
    }
}
