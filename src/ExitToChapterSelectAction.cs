/*
 * A node action that, on entry, raises GoToChapterSelectEvent and then quits through GameService
 * with false.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.GameService;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
	[Serializable]
	public class ExitToChapterSelectAction : Action
	{
        private GameService gameService;
        private GlobalEvents globalEvents;

        public void InjectDependencies(GameService gameService, GlobalEvents globalEvents)
        {
            this.gameService = gameService;
            this.globalEvents = globalEvents;
        }

        public override void OnActivate ()
        {
            base.OnActivate();
            // The event is raised first, so its listeners run before Quit is called.
            globalEvents.Invoke (new GoToChapterSelectEvent());
            gameService.Quit (false);
        }
    }
}
