/*
 * A node action that quits through GameService as soon as it is entered, passing its serialized
 * flag to Quit.
 */
using System;
using Sticky.Utils.GameService;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class ExitLevelAction : Action
	{
        /// <summary>
        /// Serialized with the node and passed unchanged to Quit; ExitToChapterSelectAction always
        /// passes false instead.
        /// </summary>
        [SerializeField]
        private bool preLevelQuit;
        private GameService gameService;
        
        public ExitLevelAction() {}

        public override void OnActivate ()
        {
            base.OnActivate();
            gameService.Quit (preLevelQuit);
        }

        public void InjectDependencies(GameService gameService)
        {
            this.gameService = gameService;
        }
	}
}
