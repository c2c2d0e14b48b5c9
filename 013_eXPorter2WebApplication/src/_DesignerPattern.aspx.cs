/*
 * Designer page that takes its title from its own resources. When its parameters are missing, it
 * sends the user to the EP designer opened on the current user's default dictionary.
 * GetRedirectAddress appends the printed designer parameters to the page path.
 */
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class _DesignerPattern : eXPorter2Page<_DesignerPatternParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The title is set before the parameter check, so it is already in place on the
            // redirect path.
            SetTitle(GetLocalResourceObject("PageTitle"));

            if (Parameters == null)
            {
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return String.Format("~/designer/_DesignerPattern.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {
            // Returns an empty string rather than null when the MenuTitle resource is absent.
            string url = string.Empty;
            object res = GetLocalResourceObject("MenuTitle");

            if (res != null)
            {
                url = res.ToString();
            }

            return url;
        }
    }
}
