/*
 * Code-behind for a user control whose grid table and pager element are declared in markup. The
 * load handler is empty, so nothing fills them here.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2Common;

namespace eXPorter2WebApplication.drilldown
{
    public partial class AddDrilldownGrid: eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
