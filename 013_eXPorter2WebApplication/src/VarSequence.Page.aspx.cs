/*
 * Hosts the VarSequence1 control on a designer page and takes the page and menu titles from it. It
 * also builds this page's address from designer parameters.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Flan.Controls;

namespace eXPorter2WebApplication
{
    public partial class VarSequence : eXPorter2Page<VarSequenceParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(VarSequence1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            // Whatever pars.Print() returns is appended directly after the .aspx path, with no
            // separator added here.
            return string.Format("~/designer/VarSequence.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {
            return VarSequence1.GetMenuTitle();
        }
    }
}
