using Sticky.Utils.Data;
using Sticky.Utils.UnityIAP;
using UnityEngine.Purchasing;

namespace Game
{
    public class GameInAppPurchaseService : InAppPurchaseService
    {
        public delegate void InAppPurchaseStartedHandler(string iapSKU, string iapPrice, ProductType purchasedItemCategory, string context);

        public delegate void InAppPurchaseBoughtHandler(
            string iapSKU,
            string iapPrice,
            ProductType purchasedItemCategory,
            string transactionId,
            string context
        );

        public const string ERROR_ADDING_TO_INVENTORY = "ErrorAddingToInventory";

        public static bool forcePurchase = false;
        
        public event InAppPurchaseStartedHandler InAppPurchaseStartedEvent = delegate { };

        public event InAppPurchaseBoughtHandler InAppPurchaseBoughtEvent = delegate { };

        private Sticky.Utils.UnityIAP.InAppPurchaseService inAppPurchaseService;

        private ConfigService configService;

        public GameInAppPurchaseService(ConfigurationBuilder builder, LocalDataManager localDataManager, DataPacket iapData,
                ConfigService configService) :
            base(builder, localDataManager, iapData)
        {
            this.configService = configService;
        }

        public void BuyFullGame(InAppPurchaseHandler callback, string context)
        {
            string productId = GetStringIdentifier();
            Product productPrice = GetProductById(productId);

            InAppPurchaseStartedEvent(productPrice.definition.id, productPrice.metadata.localizedPriceString, productPrice.definition.type, context);

            InAppPurchaseHandler combinedHandler = delegate (bool success, Product product, string errorCode)
            {
                if (success)
                {
                    InAppPurchaseBoughtEvent(product.definition.storeSpecificId, product.metadata.localizedPriceString, product.definition.type, product.transactionID, context);
                }

                callback(success, product, errorCode);
            };

            BuyProductID(productId, combinedHandler);
        }

        public  Product GetProductPrice()
        {
            return GetProductById(GetStringIdentifier());
        }

        public bool HasFullGameUnlocked()
        {
            return true;
        }

        public bool HasHintsUnlocked()
        {
            return true;
        }

        private string GetStringIdentifier()
        {
            var configurations = ProductIdConstants.PRODUCT_UNLOCK_FULL_GAME;
            var configurationCount = configurations.Length;
            var configurationIndex = configService.Pricing;

            if (configurationIndex >= configurationCount || configurationIndex < 0)
            {
                configurationIndex = configurationCount - 1;
            }

            return configurations[configurationIndex];
        }
    }
}
