/*
 * A node action that rebuilds the player's puzzle inputs on entry. It disposes and consumes the
 * current inputs, then gathers the inputs from each of ValidateInputService's rules in rule order
 * and hands the combined list to the player.
 */
using System;
using System.Collections.Generic;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
	[Serializable]
	public class ValidateInputAction : Action
	{
        Player player;
        ValidateInputService inputService;
        
        public ValidateInputAction () { }

        public void InjectDependencies(World world, ValidateInputService inputService)
        {
            player = world.Player;
            this.inputService = inputService;
        }

        public override void OnActivate ()
        {
            base.OnActivate ();
            
            for (int i = 0; i < player.Inputs.Count; i++) {
                player.Inputs [i].Dispose ();
            }
            player.ConsumeInput ();
            var list = new List<IPuzzleInput> ();
            // The rules are not evaluated again here, so their inputs reflect the last Reevaluate
            // run by ValidateInputService.
            for (int i = 0; i < inputService.Rules.Count; i++) {
                var iList = inputService.Rules [i].GetInput ();
                list.AddRange (iList);
            }
            player.SetInput (list);
        }
	}
}
