/*
 * Hosts the relation-adding control as a designer page, taking the page and menu titles from that
 * control. GetRedirectAddress builds the page's app-relative URL by appending the printed designer
 * parameters, so other pages can send the user here with the current designer state.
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

namespace eXPorter2WebApplication
{
    public class AddRelationsToDict : eXPorter2Page<AddRelationsToDictParams>
    {
        protected AddRelationsToDictCtrl AddRelationsToDict1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(AddRelationsToDict1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return string.Format("~/designer/AddRelationsToDict.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {
            return AddRelationsToDict1.GetMenuTitle();
        }
    }
}
