/*
 * Code-behind for the control on the LPSchedulerDetails page. On load it sends the user back to
 * the designer address when the host page has no parameters, and it serves the menu and page
 * titles from the control's local resources.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class LPSchedulerDetailsCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(),true);
            }
        }
        private LPSchedulerDetailsParams Parameters
        {
            get
            {
                return ((LPSchedulerDetails)this.Page).Parameters;
            }
        }


        public string GetMenuTitle()
        {
            string ret = string.Empty;
            object o = this.GetLocalResourceObject("MenuTitle");
            // A missing MenuTitle resource gives an empty string, while GetPageTitle returns
            // whatever the lookup yields, null included.
            if (o != null) ret = o.ToString();
            return ret;
        }
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
