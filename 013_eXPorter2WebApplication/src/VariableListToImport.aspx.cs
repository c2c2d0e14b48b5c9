/*
 * Hosts the variable import list control as a designer page, taking the page and menu titles from
 * the control. GetRedirectAddress appends the printed designer parameters to the page's
 * app-relative path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class VariableListToImport : eXPorter2Page<VariableListToImportParams>
    {
        protected VariableListToImportCtrl VariableListToImport1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(VariableListToImport1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return string.Format("~/designer/VariableListToImport.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {
            return VariableListToImport1.GetMenuTitle();
        }
    }
}
