/*
 * Code-behind for a tables summary grid made of a grid table and a pager element; Page_Load does
 * no server-side work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public partial class ProposeTablesSummaryGrid : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {}
    }
}
