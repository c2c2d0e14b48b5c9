/*
 * Hosts the preview control inside the designer master page and takes the page title and menu
 * title from that control. GetRedirectAddress builds the page URL from designer parameters, and
 * GetMenu reaches the menu through the master.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using System;
namespace eXPorter2WebApplication
{
    public class Preview : eXPorter2Page<PreviewParams>
    {
        protected MenuPreviewCtrl MenuPreviewCtrl1;
        protected PreviewCtrl Preview1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(Preview1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            // The query string is whatever pars.Print() returns, appended to the app-relative
            // path.
            return string.Format("~/designer/Preview.aspx{0}", pars.Print());
        }

        public MenuPreviewCtrl GetMenu()
        {
            // The cast throws if the page runs under any other master; the method returns null
            // when the master's menu is not a MenuPreviewCtrl.
            var epDesignerMaster = (eXPorter2Designer)Master;
            MenuPreviewCtrl menuPreview = epDesignerMaster.GetMenu() as MenuPreviewCtrl;
            return menuPreview;
        }
        public override string GetMenuTitle()
        {
            return Preview1.GetMenuTitle();
        }
    }
}
