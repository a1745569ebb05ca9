/*
 * Kills the player when the player's graphic position falls inside the bounding box of any death
 * box. The boxes are collected once at construction; Execute completes at once each pass and stops
 * at the first box that contains the player.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public class DeathBoxExecutor : IEnvironmentExecutor
    {
        #region State
        private readonly Player player;
        private readonly List<IDeathBox> deathBoxes;
        #endregion
        
        #region Construction
        public DeathBoxExecutor(Player player, LevelGraph graph)
        {
            this.player = player;
            this.deathBoxes = new List<IDeathBox>();
            var nodes = graph.GetNodes<IDeathBox>();
            for(int i = 0; i < nodes.Count; i++)
            {
                IDeathBox deathBox = nodes[i].SourceElement as IDeathBox;
                // One element can own several nodes, so duplicates are skipped and each box is
                // tested once.
                if(!this.deathBoxes.Contains(deathBox))
                    this.deathBoxes.Add(deathBox);
            }
        }
        #endregion
        
        #region IEnvironmentExecutor implementation
        public bool Completed { get; private set; }
        public int Priority { get => -1000; }
        public bool Final { get => false; }
        public bool Continuous { get => true; }
        public bool First { get => !Final; }

        public void Execute()
        {
            this.Completed = true;    
            foreach(IDeathBox deathBox in deathBoxes)
            {
                if(deathBox.BoundingBox.Contains(player.GraphicPosition))
                {
                    player.Kill();
                    return;
                }
            }
        }

        public void Dispose()
        {
        }
        #endregion
    }
}
