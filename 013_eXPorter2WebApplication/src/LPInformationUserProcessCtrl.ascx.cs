/*
 * User control that hosts an LPSchedulerCtrl on an LPSchedulerUserProcess page. On load it sends
 * the user back to the LP list through HistoryManager when the page has no parameters, and it
 * reads its menu and page titles from local resources.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class LPSchedulerUserProcessCtrl : eControl
    {
        protected LPSchedulerCtrl LPSchedulerCtrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                // Passing true ends the response, so nothing else on the page runs without
                // parameters.
                HistoryManager.Redirect(LPList.GetRedirectAddress(), true);
            }
        }

        private LPSchedulerUserProcessParams Parameters
        {
            get
            {
                // The cast throws if the control is placed on any page other than
                // LPSchedulerUserProcess.
                return ((LPSchedulerUserProcess)Page).Parameters;
            }
        }

        #region IPageCtrl Members

        public string GetMenuTitle()
        {
			string title = string.Empty;

			// GetMenuTitle returns an empty string when the resource is missing, but GetPageTitle
			// returns the raw resource object, which can be null.
			object o = GetLocalResourceObject("MenuTitle");
			if (o != null)
			{
				title = o.ToString();
			}
			return title;
		}

        public object GetPageTitle()
        {
			return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
