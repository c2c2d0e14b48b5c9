/*
 * Code-behind for a user control that exposes a server-side HTML table and a pager element to its
 * markup; its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class ProposeRelationsSummaryAddedTablesGrid : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
