/*
 * Adds nothing to ListBox; its constructor only calls the base constructor.
 */
using System.Web.UI.WebControls;

namespace eXPorter2Controls
{
    public class bListBox : ListBox
    {
        public bListBox()
            : base()
        {
        }
    }
}
