/*
 * A node rule that asks FirstTimeUserService whether the cutscene has been seen. The inverse flag
 * flips both the answer and the display name shown in the editor.
 */
using Sticky.Utils.NodeCore;
using UnityEngine;

namespace Game
{
    public class HasSeenCutsceneRule : Rule
    {
        [SerializeField]
        private bool inverse;

        private FirstTimeUserService firstTimeUserService;

        public override bool Valid
        {
            get
            {
                bool result = firstTimeUserService.HasSeenCutscene;
                // With inverse false, the flag is returned as it is. With inverse true, a cutscene
                // that hasn't been seen makes the rule valid.
                return inverse == false ? result : !result;
            }
        }

        public override string DisplayName
        {
            get { return inverse == false ? "Saw Cutscene" : "Cutscene Not Seen"; }
        }

        public void InjectDependencies(FirstTimeUserService firstTimeUserService)
        {
            this.firstTimeUserService = firstTimeUserService;
        }
    }
}
