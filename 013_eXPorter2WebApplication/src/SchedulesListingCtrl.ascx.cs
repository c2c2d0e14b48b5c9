/*
 * Code-behind for the control on the SchedulesListing page. It only redirects to the designer
 * address when the page has no parameters, and it serves the menu and page titles from local
 * resources.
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
    public partial class SchedulesListingCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(),true);
            }
        }
        private SchedulesListingParams Parameters
        {
            get
            {
                return ((SchedulesListing)this.Page).Parameters;
            }
        }


        public string GetMenuTitle()
        {
            string ret = string.Empty;
            object o = this.GetLocalResourceObject("MenuTitle");
            // A missing MenuTitle gives an empty string, while PageTitle is returned as the raw
            // resource object.
            if (o != null) ret = o.ToString();
            return ret;
        }
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
