/*
 * Builds an AdTimerService from the locator's CurrentTimeService and LocalDataManager, and passes
 * it the manager's data packet stored under the key "adData".
 */
using Sticky.Utils;
using Sticky.Utils.Data;
using Sticky.Utils.Services;
using Sticky.Utils.Services.Internal;

namespace Game
{
    public class AdTimerServiceFactory : IServiceFactory<AdTimerService>, IServiceFactory
    {
        public AdTimerService Construct(IServiceLocator serviceLocator)
        {
            var localDataManager = serviceLocator.Get<LocalDataManager>();
            return new AdTimerService(serviceLocator.Get<CurrentTimeService>(), localDataManager, localDataManager.GetDataPacket("adData", true));
        }
    }
}
