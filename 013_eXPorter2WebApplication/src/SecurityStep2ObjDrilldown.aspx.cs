/*
 * Page showing the drilldown security grid with a back button; the fixed title is set only on the
 * first request, and Back returns to step one with this page's parameters.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class SecurityStep2ObjDrilldown : eXPorter2Page<SecurityStep2ObjDrilldownParams>
    {
        protected Label lblEdit;
        protected SecurityStep2ObjDrilldownGrid SecurityStep2ObjDrilldownGrid1;
        protected Button btnBack;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) SetTitle("Drilldown Security");
        }

        /// <summary>
        /// Takes step-one drilldown parameters and appends their Print output as the query string.
        /// </summary>
        public static string GetRedirectAddress(SecurityStep1DrilldownParams pars)
        {
            return "~/admin/SecurityStep2ObjDrilldown.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return "Drilldown Security";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // The history hook runs before Response.Redirect, which ends the response by default.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep1Drilldown.GetRedirectAddress(Parameters));
        }

    }
}
