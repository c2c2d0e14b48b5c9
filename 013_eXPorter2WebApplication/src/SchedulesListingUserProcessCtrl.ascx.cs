/*
 * User-process control that wraps a schedules listing. It sends the user to the LP list when its
 * page has no parameters, and it reads its menu and page titles from local resources.
 */
using System;
using Resources;


namespace eXPorter2WebApplication
{
    public class SchedulesListingUserProcessCtrl : eXPorter2Controls.eControl
    {
        protected eXPorter2WebApplication.controls.SchedulesListingCtrl SchedulesListingCtrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(LPList.GetRedirectAddress(), true);
            }
        }

        private SchedulesListingUserProcessParams Parameters
        {
            // Casts the hosting page, so this control works only on a SchedulesListingUserProcess
            // page.
            get { return ((SchedulesListingUserProcess)this.Page).Parameters; }
        }


        public String GetMenuTitle()
        {
            String menuTitle = String.Empty;
            // A missing MenuTitle resource gives an empty string, whereas GetPageTitle returns the
            // raw resource object, which may be null.
            object t = this.GetLocalResourceObject("MenuTitle");
            if (t != null)
            {
                menuTitle = t.ToString();
            }

            return menuTitle;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }

    }


}
