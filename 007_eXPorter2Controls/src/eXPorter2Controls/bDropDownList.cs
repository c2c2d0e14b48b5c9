/*
 * Defines a drop-down list subclass that adds no members of its own.
 */
using System.Web.UI.WebControls;

namespace eXPorter2Controls
{
    public class bDropDownList : DropDownList
    {
    }
}
