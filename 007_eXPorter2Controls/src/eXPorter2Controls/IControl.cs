/*
 * Declares a contract for objects that return a string through GetUniqueString.
 */
namespace eXPorter2Controls
{
    public interface IControl
    {
        string GetUniqueString();
    }
}
