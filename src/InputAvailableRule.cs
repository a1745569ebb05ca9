/*
 * A node rule that checks whether the player currently holds any input whose runtime type matches
 * one of the types picked in the editor, with the result optionally inverted. The rule is only
 * valid once waitTime seconds have passed since activation. Type names are resolved to Type
 * objects once, in InjectDependencies. IsAssignableFrom then lets derived types and implementers
 * count as matches.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.NodeCore;
using UnityEngine;

namespace Game
{
    public class InputAvailableRule : Rule
    {   
        [TypeDropdown(typeof(IPuzzleInput))]
        [SerializeField]
        private string[] inputType;
        [SerializeField]
        private bool inverse;
        [SerializeField]
        private float waitTime = 3.0f;

        private Player player;
        private Type[] types;
        private Timer timer;

        public override bool Valid
        {
            get
            {
                bool result = false;
                for (int i = 0; i < player.Inputs.Count; i++)
                {
                    for (int j = 0; j < inputType.Length; j++)
                    {
                        // This is an OR over every input and type pair. For example, two inputs
                        // and three types give six checks, and one pass is enough.
                        result |= types[j].IsAssignableFrom(player.Inputs[i].GetType());
                    }
                }

                // The timer is created only in OnActivate, so Valid has to be read after
                // activation. The expiry check gates both the plain result and the inverted
                // result.
                return (inverse == false ? result : !result) && timer.expired;
            }
        }

        public void InjectDependencies(Player player)
    {
            // The types array has the same length and order as inputType, so Valid can index both
            // with the same j.
            types = new Type[inputType.Length];
            for (int i = 0; i < inputType.Length; i++)
            {
                types[i] = inputType[i].LoadType();
            }
            this.player = player;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            timer = new Timer(waitTime);
        }
    }
}
