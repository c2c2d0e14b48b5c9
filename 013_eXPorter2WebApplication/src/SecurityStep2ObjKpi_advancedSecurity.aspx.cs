/*
 * Page for the second KPI security step, built on SecurityStep2ObjKpiParams. It sets its title on
 * first load and builds its own URL from step-one parameters. Its back button records a cancel
 * with HistoryManager, then redirects to step one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2ObjKpi : eXPorter2Page<SecurityStep2ObjKpiParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.SetTitle("KPI Security");
            }
        }

        public static string GetRedirectAddress(SecurityStep1KpiParams pars)
        {
            return "~/admin/SecurityStep2ObjKpi.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return "KPI Security";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Must run before Response.Redirect, which ends the response by default, so code
            // placed after the redirect would not execute.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep1Kpi.GetRedirectAddress(this.Parameters));
        }
    }
}
