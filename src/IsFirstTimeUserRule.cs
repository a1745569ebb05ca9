/*
 * A node rule that reports whether FirstTimeUserService treats the player as a first-time user.
 * The inverse flag flips both the result and the editor display name.
 */
using Sticky.Utils.NodeCore;
using UnityEngine;

namespace Game
{
    public class IsFirstTimeUserRule : Rule
    {
        [SerializeField]
        private bool inverse;

        private FirstTimeUserService firstTimeUserService;

        public override bool Valid
        {
            get
            {
                bool result = firstTimeUserService.IsFirstTimeUser;
                // With inverse true, an existing user makes the rule valid and a new user makes it
                // invalid.
                return inverse == false ? result : !result;
            }
        }

        public override string DisplayName
        {
            get { return inverse == false ? "New User" : "Existing User"; }
        }

        public void InjectDependencies(FirstTimeUserService firstTimeUserService)
        {
            this.firstTimeUserService = firstTimeUserService;
        }
    }
}
