/*
 * Master page for the dashboard area. OnInit picks a role or a menu before the base initialisation
 * runs, based on the current user. Page_Load sets up the header and, in IBuilder mode, its scripts
 * and stylesheet, on the first request only. Helpers expose the header, the logo setter and the
 * menu control placed in the menu placeholder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2Configuration;
using System.Web.UI.WebControls.Expressions;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class eXPorter2Dashboard : CommonMaster
    {
        /// <summary>
        /// change role
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // A request with no current user clears the role, while a user who is not a dashboard
            // designer gets the user menu and not the designer menu.
            if (Current.user == null)
            {
                this.ChangeRole(null);
            }
            else if (!Current.UserIsDashboardDesigner())
            {
                // Both controls are checked for null before either one is changed, so the menus
                // are switched only together.
                if (MenuDashboardUserCtrl1 != null && MenuDashboardDesignerCtrl1 != null)
                {
                    MenuDashboardUserCtrl1.Visible = true;
                    MenuDashboardDesignerCtrl1.Visible = false;
                }
            }
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // The IBuilder stylesheet is hidden by default and shown only in IBuilder mode,
                // together with its module script.
                this.cssIBuilder.Visible = false;
                if (Current.exporterRunningMode == ExporterMode.IBuilder)
                {
                    WebCommon.AddIBuilderModuleScriptToScriptManager(ScriptManager1);
                    this.cssIBuilder.Visible = true;
                }

                Header1.SelectedRole = EUserRole.Dashboard;
                Header1.PageTitle = "Business Monitor";
                // Default dictionary changes are turned off on each initial load of a dashboard
                // page.
                DesignerParamsManager.canChangeDefaultDict = false;
            }
        }

        public eXPorter2Control GetMenu()
        {
            // The menu is taken to be the second control in the placeholder; with one control or
            // fewer, or a control of another type, the result is null.
            if (cphMenu.Controls.Count > 1)
                return cphMenu.Controls[1] as eXPorter2Control;
            else
                return null;
        }

        protected override IHeader GetHeader()
        {
            return Header1;
        }

        public void SetLogoUrl(string logoUrl)
        {
            Header1.SetLogoUrl(logoUrl);
        }
    }
}
