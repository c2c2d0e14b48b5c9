/*
 * Supplies fixed titles for the KPI security step. GetMenuTitle and GetPageTitle both return "KPI
 * Security", with the page title typed as Object rather than string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep1KpiCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region security-related methods
        public string GetMenuTitle()
        {
            return "KPI Security";
        }

        public Object GetPageTitle()
        {
            return "KPI Security";
        }
        #endregion
    }
}
