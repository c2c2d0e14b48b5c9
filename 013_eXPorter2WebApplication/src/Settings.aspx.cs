/*
 * Code-behind for the designer settings page. It titles the page and supplies the menu title from
 * the embedded Settings1 control, which does the real work. SettingsParams adds no fields, so the
 * page reads only the designer parameters.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataSources;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using System;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
using System.Web.UI.HtmlControls;
using eXPorter2Worker;
using Flan.Controls;

namespace eXPorter2WebApplication
{
    public partial class Settings : eXPorter2Page<SettingsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(this.Settings1.GetPageTitle());
        }

        /// <summary>
        /// The query text is whatever Print produces from the designer parameters, added directly
        /// after the page path.
        /// </summary>
        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return String.Format("~/designer/Settings.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {
            return this.Settings1.GetMenuTitle();
        }
    }

    /// <summary>
    /// Adds nothing to EPDesignerParams; the page uses the base gathering unchanged.
    /// </summary>
    public class SettingsParams : EPDesignerParams
    {
    }
}
