/*
 * Clickable drop marker that shows the model matching the dropped object and raises
 * OnInputReceived on a pointer click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Game
{
    public class DropQuad : MonoBehaviour, IInputComponent, IPointerClickHandler
    {
        public event InputReceivedEvent OnInputReceived;

        [SerializeField]
        private Renderer box;
        [SerializeField]
        private Renderer barrel;
        [SerializeField]
        private Renderer trolley;
        private bool destroyed = false;
        /// <summary>
        /// Enables only the renderer matching the element's type. An element that is none of the
        /// three leaves all of them hidden.
        /// </summary>
        public void SetObject(Node objectNode)
        {
            var obj = objectNode.SourceElement;
            box.enabled = obj is Box;
            barrel.enabled = obj is OilBarrel;
            trolley.enabled = obj is ShoppingCart;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // With no subscribers the click is ignored.
            if (OnInputReceived != null)
            {
                OnInputReceived(this);
            }
        }

        private void OnDestroy()
        {
            destroyed = true;
        }

        public void Dispose()
        {
            // The flag set in OnDestroy prevents a second Destroy call on an object Unity has
            // already destroyed.
            if (!destroyed)
            {
                Destroy(gameObject);
            }
        }
    }
}
