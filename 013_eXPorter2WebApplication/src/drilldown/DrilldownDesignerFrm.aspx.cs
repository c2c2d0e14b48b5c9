/*
 * Lets only users who are drilldown designers load this designer page; anyone else is redirected
 * to the drilldowns tab before the base page's load logic runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic.drilldown;
using eXPorter2Logic;

namespace eXPorter2WebApplication.drilldown
{
    public class DrilldownDesignerFrm : ePage
    {
        protected override void OnLoad(EventArgs e)
        {
            bool okay = Current.UserIsDrilldownDesigner();

            if (!okay)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
                return;
            }

            // Only designers reach this call.
            base.OnLoad(e);
        }
    }
}
