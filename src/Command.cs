/*
 * Declares a contract for an action run with no arguments and no result.
 */
namespace Quest
{
    public interface Command
    {
        void Execute();
    }
}
