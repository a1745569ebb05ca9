/*
 * Declares an empty plain class with no members and no base type.
 */
namespace Game
{
    public class ShowTutorial
    {
    }
}
