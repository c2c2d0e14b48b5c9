/*
 * Code-behind for the criteria panel page. Both its page title and its menu title come from the
 * CriteriaPanel1 control, and two static helpers build links to the page.
 */
using System;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2DataRepo;

namespace eXPorter2WebApplication
{
    public partial class CriteriaPanel : eXPorter2Page<CriteriaPanelParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(CriteriaPanel1.GetPageTitle());
        }

        public static String GetRedirectAddress(EPDesignerParams pars)
        {
            return String.Format("~/designer/CriteriaPanel.aspx{0}", pars.Print());
        }

        /// <summary>
        /// Uses the same path as the EPDesignerParams overload. Only the parameter type differs, so
        /// the query string comes from the Print method that CriteriaPanelParams exposes.
        /// </summary>
        public static String GetRedirectAddress(CriteriaPanelParams pars)
        {
            return String.Format("~/designer/CriteriaPanel.aspx{0}", pars.Print());
        }

        public override String GetMenuTitle()
        {
            return CriteriaPanel1.GetMenuTitle();
        }
    }
}
