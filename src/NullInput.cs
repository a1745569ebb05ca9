/*
 * Input that needs no player action. Every GetCommand call returns the command given at
 * construction, and Dispose has nothing to release.
 */
namespace Game
{
    public class NullInput : IPuzzleInput
    {
        private readonly IPuzzleCommand commandToFire;

        public NullInput(IPuzzleCommand commandToFire)
        {
            this.commandToFire = commandToFire;
        }

        public void Dispose()
        {
        }

        public IPuzzleCommand GetCommand()
        {
            return commandToFire;
        }
    }
}
