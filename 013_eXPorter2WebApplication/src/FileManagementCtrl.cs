/*
 * Hosts a file-manager control inside the FileManagement page and reads that page's parameters.
 * The back button records a cancel with HistoryManager, then redirects to the designer address
 * built from those parameters. Errors are shown as a client alert. Menu and page titles come from
 * local resources, and a missing menu title gives an empty string.
 */
using System;
using System.Web;
using System.Web.UI;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class FileManagementCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #region Page Parameters
        private FileManagementParams Parameters
        {
            get
            {
                // The cast throws if this control sits on any page other than FileManagement.
                return ((FileManagement)this.Page).Parameters;
            }
        }
        #endregion

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();

                Response.Redirect(EPDesigner.GetRedirectAddress(Parameters), true);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #region Menu Content Related

        public string GetMenuTitle()
        {
            string title = string.Empty;

            object o = GetLocalResourceObject("MenuTitle");

            if (o != null)
                title = o.ToString();

            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
