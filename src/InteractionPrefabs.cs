/*
 * Service asset that instantiates button prefabs by interaction type and tints them with a
 * per-chapter color. InstantiateInteractionPrefab takes the first list entry with the requested
 * type, spawns it facing the given direction, recolors every renderer with the color from
 * GetColorForCurrentChapter, and returns its input component.
 */
using Sticky.Utils.Services;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public class InteractionPrefabs : ScriptableObject, IService
    {
        /// <summary>
        /// Values are set explicitly because Unity stores serialized enums as integers, so
        /// renumbering would change which type existing list entries refer to.
        /// </summary>
        public enum InteractionType
        {
            ArrowButton = 1,
            SwitchButton = 2,
            CollectButton = 3,
            HitButton = 4,
            IgniteButton = 5,
            Plank = 6,
            ExitButton = 7,
            DropQuad = 8,
            MoveBusButton = 9,
            SwitchButtonLeft = 10,
            SwitchButtonRight = 11,
        }

        [Serializable]
        public class InputPrefab
        {
            public InteractionType Type;
            public GameObject Prefab;
        }

        public InteractionPrefabs(Sticky.Utils.GameService.IMissionSelector missionSelector)
        {
            // GetColorForCurrentChapter reads the current mission from this selector.
            MissionSelect = missionSelector;
        }
        [SerializeField]
        private List<ChapterToColor> chapterColors;

        [SerializeField]
        private List<InputPrefab> inputPrefabs;

        private const float GIZMO_OFFSET_Y = 1f;
        private Sticky.Utils.GameService.IMissionSelector MissionSelect { get; set; }


        public IInputComponent InstantiateInteractionPrefab(InteractionType type, Vector3 position, Vector3 forward)
        {
            for (int i = 0; i < inputPrefabs.Count; i++)
            {
                if (inputPrefabs[i].Type == type)
                {
                    // Quaternion.LookRotation aligns the prefab's forward axis with the given
                    // direction, using world up.
                    var obj = Instantiate(inputPrefabs[i].Prefab, position, Quaternion.LookRotation(forward));
                    AdjustColors(obj);
                    // Searches the root object and its children, and yields null if the prefab has
                    // no IInputComponent.
                    return obj.GetComponentInChildren<IInputComponent>();
                }
            }
            // Reached only when no list entry has the requested type.
            return null;
        }

        public Color GetColorForCurrentChapter()
        {
            // The current mission must be a MissionDatabase.MissionData, otherwise the cast gives
            // null and reading Chapter throws.
            var mission = MissionSelect.CurrentMission as MissionDatabase.MissionData;
            var chapter = mission.Chapter;
            for (int i = 0, count = chapterColors.Count; i < count; i++)
            {
                var chaptertoColor = chapterColors[i];
                if (chaptertoColor.Chapter == chapter)
                {
                    return chaptertoColor.Color;
                }
            }

            // Chapters without an entry fall back to white.
            return Color.white;
        }

        private const string PROP_COLOR = "_Color";

        [Serializable]
        public struct ChapterToColor
        {
            [SerializeField]
            public MissionChapter chapter;

            [SerializeField]
            public Color color;

            public MissionChapter Chapter { get { return chapter; } }
            public Color Color { get { return color; } }
        }

        private void AdjustColors(GameObject obj)
        {
            var col = GetColorForCurrentChapter();
            var renderers = obj.GetComponentsInChildren<Renderer>();
            foreach (var rend in renderers)
            {
                // Reading Renderer.material gives each renderer its own material copy, so the tint
                // leaves the shared asset unchanged.
                var mat = rend.material;
                mat.SetColor(PROP_COLOR, col);
            }
        }
    }
}
