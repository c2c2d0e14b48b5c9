/*
 * Step two of dashboard security, whose parameter type reuses SecurityStep1DashParams unchanged.
 * The page sets its title only on first load, builds its own address from step-one parameters, and
 * its back button returns to step one.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2ObjDash : eXPorter2Page<SecurityStep2ObjDashParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                SetTitle("Dashboard Security");
        }
        
        public static string GetRedirectAddress(SecurityStep1DashParams pars)
        {
            return ("~/admin/SecurityStep2ObjDash.aspx" + pars.Print());
        }
        public override String GetMenuTitle()
        {
            return "Dashboard Security";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // History is updated before the redirect, since Response.Redirect ends the response.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep1Dash.GetRedirectAddress(Parameters));
        }

    }

    public class SecurityStep2ObjDashParams : SecurityStep1DashParams
    {

    }
}
