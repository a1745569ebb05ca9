/*
 * A node action that shows a popup only if it has not been shown before. If the saved flag is
 * unset, it loads the state machine referenced by issPopup and pushes it onto the top layer of the
 * flow stack. The flag lives in PlayerPrefs under ISS_KEY, so every instance shares it and it
 * persists between runs. The flag is set only after a successful push, so if the resource can't be
 * loaded, a later activation tries again.
 */
using Sticky.Utils;
using Sticky.Utils.NodeCore;
using Sticky.Utils.Services;
using UnityEngine;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
    public class ShowISSPopupIfNeeded : Action
    {
        private const string ISS_KEY = "!$ISS$!";

        [GUIDResource(typeof(StateMachineData))]
        [SerializeField]
        private string issPopup;

        private FlowLayerService flowLayer;

        /// <summary>
        /// The flag is stored as an int, and any value above zero reads as true. A missing key
        /// defaults to 0, which reads as not shown.
        /// </summary>
        private static bool HasShownPopup
        {
            get { return PlayerPrefs.GetInt(ISS_KEY, 0) > 0; }
            set { PlayerPrefs.SetInt(ISS_KEY, value == false ? 0 : 1); }
        }

        public void InjectDependencies(FlowLayerService flowLayer)
        {
            this.flowLayer = flowLayer;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            if (HasShownPopup == false)
            {
                TrySpawnChapterUnlockPopup();
            }
        }

        private bool TrySpawnChapterUnlockPopup()
        {
            // A null result means the referenced data isn't available. In that case nothing is
            // pushed and the flag stays unset.
            StateMachineData data = issPopup.LoadIfAvailable<StateMachineData>();
            if (data != null)
            {
                ShowChapterUnlockPopup(data);
                return true;
            }

            return false;
        }

        private void ShowChapterUnlockPopup(StateMachineData layer)
        {
            flowLayer.Stack.Activator.TopLayer.PushStateMachine(layer, false, true);
            HasShownPopup = true;
        }
    }
}
