/*
 * Page for setting security on drilldown sets; the title is set only on the first load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Summary description for ChangeSecurity WIZARD 2
    /// </summary>
    public partial class SecurityStep2ObjDrilldownSet : eXPorter2Page<SecurityStep2ObjDrilldownSetParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle("Drilldown Set Security");
            }
        }

        /// <summary>
        /// The query string, if any, comes entirely from Print's output, which is appended directly
        /// after the page path.
        /// </summary>
        public static string GetRedirectAddress(SecurityStep1DrilldownSetParams pars)
        {
            return "~/admin/SecurityStep2ObjDrilldownSet.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return "Drilldown Set Security";
        }

        /// <summary>
        /// Records a cancel in the history manager, then reuses this page's parameters for step
        /// one. The cast throws unless those parameters are a SecurityStep1DrilldownSetParams.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep1DrilldownSet.GetRedirectAddress((SecurityStep1DrilldownSetParams)this.Parameters));
        }
    }
}
