/*
 * Keeps a set of puzzle rules built for the current World's player and graph, and turns them into
 * the player's input list. Reevaluate rebuilds the rules only when the graph or player instance
 * has changed, then evaluates every rule. ValidateInput and ReevaluateInput both collect each
 * rule's inputs and give them to the player. ReevaluateInput also disposes the old inputs and can
 * skip given rules. InjectDependencies must run before Start, which validates the input once.
 */
using Sticky.Utils;
using Sticky.Utils.NodeCore;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Services;
using System.Collections.Generic;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.Services.Internal;

namespace Game
{
	public class ValidateInputService : IScopedService
	{
        /// <summary>
        /// Exposes the live list, which ValidateInputAction reads; Reevaluate replaces it whenever
        /// it rebuilds the rules.
        /// </summary>
        public List<IPuzzleRule> Rules { get { return rules; } }

        List<IPuzzleRule> rules;
        Player player;
        LevelGraph graph;
        World world;

        TypeCreator<IPuzzleRule> typeCreator;
        
        public ValidateInputService ()
        {
            typeCreator = new TypeCreator<IPuzzleRule> ();
        }

        public void InjectDependencies(World world)
        {
            this.world = world;
            Reevaluate (world);
        }

        public void ValidateInput ()
        {
            // A rebuild happens when no graph is cached yet or the cached World now reports a
            // different graph; the World is then fetched again from the global locator.
            if(graph == null || graph != world.Graph) {
                world = GlobalServiceLocator.Instance.Get<World>();
                Reevaluate (world);
            }
            
            // Unlike ReevaluateInput, the player's old inputs are not disposed or consumed before
            // SetInput.
            var list = new List<IPuzzleInput>();
            for(int i = 0; i < rules.Count; i++)
            {
                var iList = rules [i].GetInput();
                list.AddRange(iList);
            }
            player.SetInput(list);
        }

        public void ReevaluateInput (params IPuzzleRule[] ignoredRules)
        {
            // The World is always fetched again here, so a World replaced since injection is
            // picked up.
            world = GlobalServiceLocator.Instance.Get<World>();
            Reevaluate (world);
            
            for(int i = 0; i < player.Inputs.Count; i++)
            {
                player.Inputs[i].Dispose();
            }

            player.ConsumeInput();
            var list = new List<IPuzzleInput>();
            for(int i = 0; i < rules.Count; i++)
            {
                // Matched against the current rule instances, so ignored rules must be taken from
                // Rules after any rebuild; with no arguments, nothing is skipped.
                if( ignoredRules.Contains( rules[i] ) ) {
                    continue;
                }
                var iList = rules[i].GetInput();
                list.AddRange(iList);
            }
            player.SetInput(list);
        }

        void Reevaluate(World world)
        {
            // A reference comparison: the rules are rebuilt only for a new graph or player object,
            // and otherwise the same rule objects are kept.
            if(graph != world.Graph || player != world.Player)
            {
                graph = world.Graph;
                player = world.Player;
                rules = typeCreator.CreateAll(player, graph);
            }
            
            // Every rule is evaluated on each call, whether or not it was just rebuilt.
            foreach( var rule in rules ) {
                rule.Evaluate ();
            }
        }
        
        public void Start()
        {
            ValidateInput();
        }
        
        public void Stop()
        {
        }
    }
}
