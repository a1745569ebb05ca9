/*
 * Describes one camera zone: a box the player can occupy, an optional box for the camera, and
 * transforms for the camera pose and the point it looks at. Awake fetches the shared
 * CameraAreaService from the global locator, and OnEnable and OnDisable add and remove this area
 * there, so only enabled areas can be found by position. The getters read the referenced
 * components on every call. In the editor, gizmos shade both boxes.
 */
using Sticky.Utils.DebugDrawing;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class CameraArea : MonoBehaviour
    {
        [SerializeField] private BoxCollider playerBounds;
        [SerializeField] private BoxCollider cameraBounds;
        [SerializeField] private Transform cameraPosition;
        [SerializeField] private Transform focusPoint;
        [SerializeField] private bool centerOnEnter;
        private CameraAreaService cameraAreaService;

        private readonly Color CameraBoundsColor = new Color(1, 0, 1, 0.3f);
        [SerializeField] private Color playerBoundsColor = new Color(0, 1, 0, 0.3f);
        public bool CenterOnEnter { get => centerOnEnter; }
        public Vector3 CameraPosition
        {
            get => cameraPosition.position;
        }
        public Vector3 Direction
        {
            // Points from the focus point to the camera and so includes the 1m lift that
            // FocusPoint adds; with the camera at (0,5,-5) and the focus transform at the origin
            // it is (0,4,-5).
            get => cameraPosition.position - FocusPoint;
        }
        public Vector3 Forward
        {
            get => cameraPosition.forward;
        }
        public Vector3 FocusPoint
        {
            get => focusPoint.position + Vector3.up; // add height of 1m
        }
        public Bounds PlayerBounds
        {
            get => playerBounds.bounds;
        }

        /// <summary>
        /// Returns the Camera Bounds if exists. If not, it returns the Player Bounds.
        /// </summary>
        public Bounds CameraBounds
        {
            get => cameraBounds != null ? cameraBounds.bounds : PlayerBounds;
        }

        private void Awake()
        {
            // Unity runs Awake before OnEnable, so the service is set before the first
            // registration; the service must already be in the locator at that point.
            cameraAreaService = GlobalServiceLocator.Instance.Get<CameraAreaService>();
        }
        private void OnEnable()
        {
            cameraAreaService.RegisterCameraArea(this);
        }

        private void OnDisable()
        {
            cameraAreaService.UnregisterCameraArea(this);
        }

        private void OnDrawGizmos()
        {
            // Without a player box no gizmo is drawn, since the camera box falls back to it.
            if(playerBounds == null)
            {
                return;
            }
            Gizmos.color = playerBoundsColor;
            Gizmos.DrawCube(PlayerBounds.center, PlayerBounds.size);
            Gizmos.color = CameraBoundsColor;
            // With no camera box assigned, this draws the player box a second time in the camera
            // colour.
            Gizmos.DrawCube(CameraBounds.center, CameraBounds.size);
            Gizmos.color = Color.white;

            GizmosUtils.DrawBounds(PlayerBounds);
            GizmosUtils.DrawBounds(PlayerBounds);
            GizmosUtils.DrawBounds(PlayerBounds);
        }
    }
}
