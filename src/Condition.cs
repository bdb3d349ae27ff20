/*
 * Declares a contract for a check that takes no arguments and returns true or false.
 */
namespace Quest
{
    public interface Condition
    {
        bool Evaluate();
    }
}
