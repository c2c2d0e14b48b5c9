/*
 * Declares a contract whose Gather method reports its result as a bool.
 */
namespace eXPorter2WebApplication
{
    public interface IGather
    {
        bool Gather();
    }
}
