/*
 * Page showing the scorecard security grid with a back button; the fixed title is set only on the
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
    public class SecurityStep2ObjScorecard : eXPorter2Page<SecurityStep2ObjScorecardParams>
    {
        protected Label lblEdit;
        protected SecurityStep2ObjScorecardGrid SecurityStep2ObjScorecardGrid1;
        protected Button btnBack;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) SetTitle("Scorecard Security");
        }

        /// <summary>
        /// Takes step-one scorecard parameters; Print supplies the type and groupName query string.
        /// </summary>
        public static string GetRedirectAddress(SecurityStep1ScorecardParams pars)
        {
            return "~/admin/SecurityStep2ObjScorecard.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return "Scorecard Security";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // The history hook runs before Response.Redirect, which ends the response by default.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep1Scorecard.GetRedirectAddress(Parameters));
        }

    }
}
