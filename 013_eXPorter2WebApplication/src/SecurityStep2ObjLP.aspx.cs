/*
 * LP security step-two page that sets its title on first load and leads back to step one.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using eXPorter2Utils;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using System.Web;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication {
    public partial class SecurityStep2ObjLP : eXPorter2Page<SecurityStep2ObjLPParams> {
        protected void Page_Load(object sender, EventArgs e) {
            if(!IsPostBack) {
                SetTitle("LP Security");
            }
        }

        /// <summary>
        /// Takes step-one LP parameters and appends their printed query string to this page's path.
        /// </summary>
        public static string GetRedirectAddress(SecurityStep1LPParams pars) {
            return "~/admin/SecurityStep2ObjLP.aspx" + pars.Print();
        }

        public override string GetMenuTitle() {
            return "LP Security";
        }

        /// <summary>
        /// Calls the history manager before Response.Redirect, because the redirect ends the
        /// response. The current parameters are passed back so step one reopens with the same
        /// values.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e) {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep1LP.GetRedirectAddress(Parameters));
        }
    }
}
