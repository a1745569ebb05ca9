/*
 * A node action that captures the screen at the current screen width and height. If waitForEvent
 * is false, it captures from the level camera straight away on activation. Otherwise it captures
 * from the cutscene camera when a TakeScreenshotEvent arrives. Before deactivating it drops the
 * subscription. If the capture service still has no result and a cutscene camera exists, it takes
 * a fallback shot from that camera.
 */
using Sticky.Utils;
using Sticky.Utils.Events;
using UnityEngine;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
    public class TakeScreenshotAction : Action
    {
        [SerializeField]
        private bool waitForEvent;

        private ScreenCaptureService screenCaptureService;
        private LevelCameraService levelCameraService;
          private CutsceneCameraService cutsceneCameraService;
        private GlobalEvents globalEvents;
        
        public void InjectDependencies(ScreenCaptureService screenCaptureService, LevelCameraService levelCameraService, CutsceneCameraService cutsceneCameraService, GlobalEvents globalEvents)
        {
            this.screenCaptureService = screenCaptureService;
            this.levelCameraService = levelCameraService;
            this.cutsceneCameraService = cutsceneCameraService;
            this.globalEvents = globalEvents;
        }

        public override void OnActivate()
        {
            base.OnActivate();

            if (waitForEvent)
            {
                globalEvents.Subscribe<TakeScreenshotEvent>(OnScreenShotRequested);
            }
            else
            {
                screenCaptureService.CaptureFromCamera(levelCameraService.Camera, Screen.width, Screen.height);
            }
        }

        public override void OnWillDeactivate()
        {
            base.OnWillDeactivate();

            // This unsubscribe covers the case where no event ever arrived. The handler
            // unsubscribes on its own once it has fired.
            globalEvents.Unsubscribe<TakeScreenshotEvent>(OnScreenShotRequested);
            // The LastResult null check stops the fallback from overwriting a capture that already
            // exists. The Camera null check avoids capturing when no cutscene camera is available.
            if (screenCaptureService.LastResult == null && cutsceneCameraService.Camera != null)
            {
                screenCaptureService.CaptureFromCamera(cutsceneCameraService.Camera, Screen.width, Screen.height);
            }
        }

        private void OnScreenShotRequested(TakeScreenshotEvent evt)
        {
            // Unsubscribing first means a repeated event can't trigger a second capture during the
            // same activation.
            globalEvents.Unsubscribe<TakeScreenshotEvent>(OnScreenShotRequested);
            screenCaptureService.CaptureFromCamera(cutsceneCameraService.Camera, Screen.width, Screen.height);
        }
    }
}
