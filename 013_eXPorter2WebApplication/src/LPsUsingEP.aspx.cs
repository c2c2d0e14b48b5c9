/*
 * Hosts the control that lists LPs using an EP, taking its page and menu titles from that control
 * and building the address that opens the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
namespace eXPorter2WebApplication
{
    public partial class LPsUsingEP : eXPorter2Page<LPsUsingEPParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPsUsingEP1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars, int index)
        {
            // The index is appended with '&', so it joins the query text that pars.Print()
            // produces.
            return string.Format("~/designer/LPsUsingEP.aspx{0}&index={1}", pars.Print(), index);
        }


        public override string GetMenuTitle()
        {
            return LPsUsingEP1.GetMenuTitle();
        }
    }
}
