/*
 * Wraps the global settings control in an admin page. On load the page takes its title from the
 * control, and the menu title comes from the control as well. The redirect helpers build the
 * page's app-relative address, with or without a numeric tab value. The parameter class reads
 * nothing from the request, and its Gather always succeeds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class GlobalSettingsParams : IGather
    {
        #region IGather Members
        public bool Gather() { return true; }
        #endregion
    }

    public partial class GlobalSettings : eXPorter2Page<GlobalSettingsParams>
    {
        #region eventos
        #region Autonomos de pagina
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(GlobalSettings1.GetPageTitle());
        }
        #endregion eventos autonomos de pagina
        #endregion eventos

        #region public methods
        public enum ETab
        {
            email,
            sms,
            drilldown,
            other,
            sysLP
        };

        public static string GetRedirectAddress(ETab eTab)
        {
            // The tab is sent as the enum's integer position, so email gives tab=0 and sysLP gives
            // tab=4. Reordering the enum therefore changes these addresses.
            return String.Format("~/admin/GlobalSettings.aspx?tab={0}", (int)eTab);
        }
        public static string GetRedirectAddress()
        {
            return "~/admin/GlobalSettings.aspx";
        }

        public override string GetMenuTitle()
        {
            return GlobalSettings1.GetMenuTitle();
        }
        #endregion public methods
    }
}
