using Sticky.Utils.Services;
using UnityEngine.Purchasing;

namespace Game
{
    public class GameInAppPurchaseServiceFactory : IServiceFactory<GameInAppPurchaseService>
    {
        public GameInAppPurchaseService Construct(IServiceLocator serviceLocator)
        {
            var builder = Sticky.Utils.UnityIAP.InAppPurchaseServiceFactory.GetDefaultCatalog();
            var localDataManager = serviceLocator.Get<Sticky.Utils.Data.LocalDataManager>();

            return new GameInAppPurchaseService(builder, localDataManager, localDataManager.GetDataPacket("iapData", true),
                serviceLocator.Get<ConfigService>()
            );
        }
    }
}
