/*
 * Declares a contract exposing a settable menu title and a selected user role.
 */
using eXPorter2Common;

namespace eXPorter2Controls
{
    public interface IHeader
    {
        string MenuTitle { get; set; }
        EUserRole SelectedRole { get; set; }
    }
}
