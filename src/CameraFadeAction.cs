/*
 * A node action that runs a timed camera fade once it is activated. It polls a Timer built from
 * delay every frame until the timer converts to false. It then adds a fade from fromColor to
 * toColor and waits startDuration. If endDuration is positive, it fades back out over that time.
 * Finally it raises NextEvent and tears itself down two frames later. Every coroutine is started
 * with this action as its context, and the fade is tagged with the same object, so KillAction can
 * stop all of them together and remove just this action's fade.
 */
using System.Collections;
using Sticky.Utils;
using UnityEngine;
using Sticky.Utils.CameraControl;
using Sticky.Utils.Events;

namespace Game
{
    public class CameraFadeAction : Sticky.Utils.NodeCore.Action
    {
        [SerializeField]
        private Color fromColor;
        [SerializeField]
        private Color toColor;
        [SerializeField]
        private float delay;
        [SerializeField]
        private float startDuration;
        [SerializeField]
        private float endDuration;

        private CoroutineService coroutineService;
        private CameraFaderService cameraFaderService;
        private IEventDispatcher communicationChannel;

        public void InjectDependencies(CameraFaderService cameraFaderService, CoroutineService coroutineService, IEventDispatcher communicationChannel)
        {
            this.coroutineService = coroutineService;
            this.cameraFaderService = cameraFaderService;

            this.communicationChannel = communicationChannel;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            coroutineService.StartCoroutine(WaitForFade(), this);
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            // Deactivation waits one frame before tearing down. Stopping the context also ends
            // WaitForFade if it is still running part-way through the fade.
            coroutineService.StartCoroutine(KillActionDelayed(1), this);
        }

        private IEnumerator WaitForFade()
        {
            Timer timer = new Timer(delay);
            while (timer)
            {
                yield return null;
            }

            // Fades go from fromColor to toColor. The fade is tagged with this action so it can
            // later be removed on its own.
            cameraFaderService.AddFade(fromColor, toColor, startDuration, this);

            timer = new Timer(startDuration);
            while (timer)
            {
                yield return null;
            }

            // When endDuration is zero or negative, there is no fade-out step. The fade then stays
            // until KillAction removes it with a duration of 0.
            if (endDuration > 0)
            {
                cameraFaderService.RemoveFade(endDuration, this);

                timer = new Timer(endDuration);
                while (timer)
                {
                    yield return null;
                }
            }

            communicationChannel.Invoke<NextEvent>(new NextEvent());

            // Teardown runs two frames after NextEvent is raised. The teardown coroutine shares
            // this context, so StopContext is called from inside it.
            coroutineService.StartCoroutine(KillActionDelayed(2), this);
        }

        private IEnumerator KillActionDelayed(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                yield return null;
            }

            KillAction();
        }

        private void KillAction()
        {
            // A duration of 0 removes this action's fade without a timed transition. The call runs
            // on both the finish path and the deactivate path.
            cameraFaderService.RemoveFade(0, this);
            coroutineService.StopContext(this);
        }
    }
}
