/*
 * Code-behind for the export-results page. It hands the page title and the menu title to its
 * ExportResults1 control. It also gives other pages a static way to build the address of this page
 * from designer parameters.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Flan;
using eXPorter2Logic;
using eXPorter2Common;
using Flan.Controls;
using eXPorter2Configuration;

namespace eXPorter2WebApplication
{
    public class ExportResults : eXPorter2Page<ExportResultsParams>
    {
        #region CONTROLS

        protected ExportResultsCtrl ExportResults1;

        #endregion
        #region EVENTS

        #region Page Load

        /// <summary>
        /// The title comes from the embedded control and is set on every load, including postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.ExportResults1.GetPageTitle());
        }

        #endregion

        #endregion

        #region METHODS

        /// <summary>
        /// Appends whatever pars.Print() returns to the app-relative page path.
        /// </summary>
        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return string.Format("~/designer/ExportResults.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {
            return ExportResults1.GetMenuTitle();
        }
        #endregion
    }
}
