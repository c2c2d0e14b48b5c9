/*
 * Designer page for subtotals. Its title and menu title come from the Subtotals1 control, and a
 * static helper builds its address from designer parameters.
 */
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using System;

namespace eXPorter2WebApplication
{
    public class SubtotalsParams : EPDesignerParams
    {
    }

    public partial class Subtotals : eXPorter2Page<SubtotalsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(Subtotals1.GetPageTitle());
        }

        /// <summary>
        /// The path is fixed; everything else is whatever pars.Print produces.
        /// </summary>
        public static String GetRedirectAddress(EPDesignerParams pars)
        {
            return String.Format("~/designer/Subtotals.aspx{0}", pars.Print());
        }

        public override String GetMenuTitle()
        {
            return Subtotals1.GetMenuTitle();
        }
    }
}
