/*
 * Code-behind for a control that holds references to a grid table and a pager element declared in
 * its markup. Its load handler does no work.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.drilldown
{
    public class DrilldownSetGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected HtmlTable grid;
        protected HtmlGenericControl pager;
    }
}
