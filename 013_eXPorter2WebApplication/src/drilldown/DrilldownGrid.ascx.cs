/*
 * User control that only declares a server-side HTML table and a pager element; its load handler
 * does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic.drilldown;
using eXPorter2Logic;
using System.Web.Configuration;
using eXPorter2Common;

namespace eXPorter2WebApplication.drilldown
{
    public class DrilldownGrid : eXPorter2Controls.eControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

    }
}
