/*
 * User control for the scheduler page. It returns to the designer when the hosting page has no
 * parameters, and it supplies its menu and page titles from local resources.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Worker;
using eXPorter2Utils;
using eXPorter2Common;
using Microsoft.Win32.TaskScheduler;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class LPSchedulerCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Missing parameters mean the page cannot work, so the user is sent back to the
            // designer start address.
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }
        }

        private LPSchedulerParams Parameters
        {
            // Requires the hosting page to be LPScheduler; on another page the as-cast yields null
            // and this property throws.
            get { return (this.Page as LPScheduler).Parameters; }
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            // A missing MenuTitle resource yields an empty string, while GetPageTitle returns the
            // raw resource object, which may be null.
            object titleObj = GetLocalResourceObject("MenuTitle");
            if (titleObj != null)
            {
                title = titleObj.ToString();
            }

            return title;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
