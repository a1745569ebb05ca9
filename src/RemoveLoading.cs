/*
 * A MonoBehaviour that destroys its own GameObject when a RemoveOnLoad event arrives on the global
 * events channel. It subscribes in Awake and unsubscribes in OnDestroy, so the handler is removed
 * when the object goes away.
 */
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Game
{
    public class RemoveLoading : MonoBehaviour
    {
        /// <summary>
        /// An empty marker event; its type alone selects which handlers run.
        /// </summary>
        public class RemoveOnLoad : IEvent
        {
            
        }

        void Awake()
        {
            GlobalEvents globalEvents = GlobalServiceLocator.Instance.Get<GlobalEvents>();
            globalEvents.Subscribe<RemoveOnLoad>(OnLoad);
        }

        private void OnLoad(RemoveOnLoad evt)
        {
            Object.Destroy(gameObject);
        }

        void OnDestroy()
        {
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Unsubscribe<RemoveOnLoad>(OnLoad);
        }
    }
}
