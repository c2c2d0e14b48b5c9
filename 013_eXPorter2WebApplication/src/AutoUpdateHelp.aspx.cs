/*
 * Shows a static help page about automatic updates. On first load it sets the page title, and its
 * back button sends the user to the main panel. The page's address and menu title are exposed so
 * other pages and menus can link to it.
 */
#region Using Directives

using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2DataRepo;

#endregion

namespace eXPorter2WebApplication
{
    public class AutoUpdateHelp : eXPorter2Page<AutoUpdateHelpParams>
    {
        #region Control Members

        protected System.Web.UI.WebControls.Label LabelTitle;
        protected System.Web.UI.WebControls.Button ButtonBack;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {

            if (IsPostBack == false)
            {
                SetTitle("Auto update help");
            }
        }
      
        #endregion
        #region Public Static Methods

        public static string GetRedirectAddress()
        {
            return "~/admin/AutoUpdateHelp.aspx";            
        }
        #endregion

        #region eXPorter2Page Override Members

        public override string GetMenuTitle()
        {
            return "Auto update help";
        }

        #endregion

        
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            // A plain redirect with no HistoryManager call, so the back button simply returns to
            // the main panel.
            Response.Redirect(MainPanel.GetRedirectAddress());
        }
    }
}
