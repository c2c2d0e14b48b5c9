/*
 * Hosts the view-opening control as a designer page, taking the page and menu titles from it.
 * GetRedirectAddress appends the printed designer parameters to the page's app-relative path, so
 * the designer state travels with the URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class OpenView : eXPorter2Page<OpenViewParams>
    {
        protected OpenViewCtrl OpenView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(OpenView1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return string.Format("~/designer/OpenView.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {
            return OpenView1.GetMenuTitle();
        }
    }
}
