/*
 * Declares an action type that adds nothing to the base node Action.
 */
using Sticky.Utils.NodeCore;

namespace Game
{
    public class SelectFirstTimeUserLevel : Action
    {
        
    }
}
