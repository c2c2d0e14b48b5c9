/*
 * Declares a contract for anything that supplies a menu title as a string.
 */
namespace eXPorter2Controls
{
    public interface IMenuController
    {
        string GetMenuTitle();
    }
}
