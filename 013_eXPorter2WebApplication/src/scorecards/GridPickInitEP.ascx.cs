/*
 * Control that declares a grid table and a pager element for picking an initial EP and has no
 * load-time logic of its own.
 */
using System;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;

namespace eXPorter2WebApplication.scorecards
{
    public class GridPickInitEP : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
