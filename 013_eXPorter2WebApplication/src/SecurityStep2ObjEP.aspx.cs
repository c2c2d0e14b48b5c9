/*
 * Hosts the grid for step 2 of the EP security setup and provides the way back to step 1. The
 * title is set on the first request only, and the back button notifies HistoryManager before
 * redirecting with this page's parameters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class SecurityStep2ObjEP : eXPorter2Page<SecurityStep2ObjEPParams>
    {
        protected Label lblEdit;
        protected SecurityStep2ObjEPGrid SecurityStep2ObjEPGrid1;
        protected Button btnBack;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                SetTitle("EP Security");
        }

        /// <summary>
        /// Builds the page URL by appending the text returned by pars.Print() to the fixed path.
        /// </summary>
        public static string GetRedirectAddress(SecurityStep1EPParams pars)
        {
            return "~/admin/SecurityStep2ObjEP.aspx" + pars.Print();
        }
        public override string GetMenuTitle()
        {
            return "EP Security";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep1EP.GetRedirectAddress(Parameters));
        }

    }
}
