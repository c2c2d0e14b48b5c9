/*
 * First page of the drilldown creation wizard: the first load marks the title as step 1 of 4, and
 * Cancel returns to the drilldowns tab of the open-drilldown page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic.drilldown;
using eXPorter2Logic;
using eXPorter2DataRepo.models;
using eXPorter2Logic.lp;
using System.Web.Configuration;

namespace eXPorter2WebApplication.drilldown
{
    public class CreateDrilldown : DrilldownDesignerFrm
    {
        protected DrilldownEditTitle DrilldownEditTitle1;
        protected EPGrid EPGrid1;
        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                MyDataBind();
        }

        /// <summary>
        /// This is the application-relative address that other pages pass to Response.Redirect to
        /// start the wizard.
        /// </summary>
        public static String GetRedirectAddress()
        {
            return "~/drilldown/CreateDrilldown.aspx";
        }

        /// <summary>
        /// Runs only on the first load, so postbacks keep the step header as already set.
        /// </summary>
        private void MyDataBind()
        {
            //Drilldown title
            DrilldownEditTitle1.SetStepInfo(1, 4);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
        }
    }
}
