/*
 * Control that exposes a server-side table and a pager element. Its load handler is empty, so
 * nothing in this code fills them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public class EPGrid : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
