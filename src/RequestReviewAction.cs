/*
 * When dependencies are injected, calls RateAppService.RateApp and dispatches NextEvent once its
 * callback fires, whatever the value of didReview.
 */
using UnityEngine;
using Sticky.Utils;
using Sticky.Utils.NodeCore;
using Sticky.Utils.Services;
using Sticky.Utils.Events;
namespace Game
{
    public class RequestReviewAction : Action
    {
        public void InjectDependencies(RateAppService rateAppService, IEventDispatcher dispatcher)
	    {	
			rateAppService.RateApp(delegate(bool didReview) {
				dispatcher.Invoke(new NextEvent());
			});
	    }
    }
}
