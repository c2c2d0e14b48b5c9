/*
 * Hosts the page for editing a user group's dictionary assignments. Its SecurityDictGroupCtrl does
 * the work and supplies the page and menu titles, and GetRedirectAddress gives the app-relative
 * URL.
 */
using System;
using System.Web.UI;

using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    public class SecurityDictGroup : eXPorter2Page<SecurityDictGroupParams>
    {
        protected SecurityDictGroupCtrl SecurityDictGroup1;
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityDictGroup1.GetPageTitle());
        }
        public static string GetRedirectAddress()
        {
            return "~/admin/SecurityDictGroup.aspx";
        }
        public override string GetMenuTitle()
        {
            return SecurityDictGroup1.GetMenuTitle();
        }
    }
}
