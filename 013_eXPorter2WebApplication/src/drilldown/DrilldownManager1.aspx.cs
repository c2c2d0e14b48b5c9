/*
 * Code-behind for a drilldown manager control. Its load handler does nothing, so any behaviour
 * comes from eControl.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2Logic;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.drilldown
{
    public class DrilldownManager1 : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
