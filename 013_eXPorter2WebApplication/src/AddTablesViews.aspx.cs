/*
 * Designer page for adding and removing tables. It takes its title from the AddTablesViews1
 * control and builds links to itself from designer parameters.
 */
using System;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Declares no members of its own, so gathering and printing come entirely from
    /// EPDesignerParams.
    /// </summary>
    public class AddTablesViewsParams:EPDesignerParams
    {
    }

    public partial class AddTablesViews : eXPorter2Page<AddTablesViewsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(AddTablesViews1.GetPageTitle());
        }

        /// <summary>
        /// Appends whatever pars.Print returns to the fixed designer path, so the query string
        /// reaches this page unchanged.
        /// </summary>
        public static String GetRedirectAddress(EPDesignerParams pars)
        {
            return String.Format("~/designer/AddTablesViews.aspx{0}", pars.Print());
        }

        public override String GetMenuTitle()
        {
            return "Add/Remove Tables";
        }
    }
}
