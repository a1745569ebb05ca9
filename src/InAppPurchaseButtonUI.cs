/*
 * Shows the purchase UI root only while the full game is locked, and checks the service every
 * frame so that an unlock hides it on the next frame.
 */
using Sticky.Utils;
using Sticky.Utils.ButtonComponents;
using Sticky.Utils.Events;
using UnityEngine;
using UnityEngine.Purchasing;
using I2.Loc;

namespace Game
{
    public class InAppPurchaseButtonUI : MonoBehaviour
    {
        [SerializeField]
        private GameObject purchaseRoot;

        private GameInAppPurchaseService gameInAppPurchaseService;

        public void InjectDependencies(GameInAppPurchaseService gameInAppPurchaseService)
        {
            this.gameInAppPurchaseService = gameInAppPurchaseService;
        }

        protected void Update()
        {
            purchaseRoot.SetActive(!gameInAppPurchaseService.HasFullGameUnlocked());
        }
    }
}
