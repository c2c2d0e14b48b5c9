/*
 * Scorecard control whose page and menu titles are both the fixed text Initialize KPI, not read
 * from resources; loading does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Logic.lp;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2DataRepo;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Worker;
using eXPorter2Configuration;
using eXPorter2Controls;

namespace eXPorter2WebApplication.scorecards
{
    public partial class ExportResultsScCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public string GetMenuTitle()
        {
            // The same literal is returned for the page title below, so the two titles are changed
            // together.
            return "Initialize KPI";
        }

        public object GetPageTitle()
        {
            return "Initialize KPI";
        }
    }
}
