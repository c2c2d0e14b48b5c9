/*
 * Page for the first LP security step. Its titles come from the embedded SecurityStep1LP1 control,
 * and its redirect address is built with or without the parameters' query string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep1LP : eXPorter2Page<SecurityStep1LPParams>
    {
        #region Controls
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(this.SecurityStep1LP1.GetPageTitle());
        }

        #endregion

        #region Static and delegation
        public static string GetRedirectAddress()
        {
            return "~/admin/SecurityStep1LP.aspx";
        }

        public static string GetRedirectAddress(SecurityStep1LPParams pars)
        {
            // Appends whatever pars.Print returns, so pars must not be null.
            return "~/admin/SecurityStep1LP.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return this.SecurityStep1LP1.GetMenuTitle();
        }
        #endregion
    }
}
