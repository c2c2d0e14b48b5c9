/*
 * Page that hosts EditProcess1 and takes its page and menu titles from it. Two static helpers
 * build the ~/lpDesigner/EditProcess.aspx address from designer parameters, with or without a
 * process to open.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Worker;
using eXPorter2DataSets;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    public partial class EditProcess : eXPorter2Page<EditProcessParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.EditProcess1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/EditProcess.aspx" + pars.Print();
        }

        public static string GetRedirectAddressForEdit(LPDesignerParams pars, int idProcess)
        {
            // Print is given an extra pair, so for idProcess 42 the query gains idProcess=42;
            // ProcessListCtrl's Add button uses the address without it.
            return "~/lpDesigner/EditProcess.aspx" + pars.Print(string.Format("idProcess={0}", idProcess));
        }

        public override string GetMenuTitle()
        {
            return this.EditProcess1.GetMenuTitle();
        }
    }
}
