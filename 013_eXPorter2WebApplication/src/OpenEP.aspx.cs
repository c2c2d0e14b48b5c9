/*
 * Page hosting OpenEPCtrl; it takes its titles from the control and builds its address from
 * designer parameters.
 */
using System;
using eXPorter2Common;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.controls;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public class OpenEP : eXPorter2Page<OpenEPParams>
    {
        protected OpenEPCtrl OpenEP1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(OpenEP1.GetPageTitle());
        }

        /// <summary>
        /// Accepts any EPDesignerParams and appends its Print output as the query string.
        /// </summary>
        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return string.Format("~/designer/OpenEP.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {
            return OpenEP1.GetMenuTitle();
        }
    }
}
