/*
 * Hosts the decimal-fix control and builds the address that reaches this page from table-selection
 * parameters. The page title and the menu title are both read from the embedded DecimalFixStart1
 * control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class DecimalFixStart : eXPorter2Page<DecimalFixStartParams>
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.SetTitle(DecimalFixStart1.GetPageTitle());
        }
        
        public static string GetRedirectAddress(SelectTablesParams tablesParams)
        {
            if (tablesParams.cmd == ECmd.build)
                return Utils.BuildUrl("~/admin/DecimalFixStart.aspx?dsnName={0}&dsnDriver={1}&driverName={2}",
                    tablesParams.dsnName, tablesParams.dsnDriver, tablesParams.driverName);
            else
            {
                // Update maps to "update" and any other non-build command maps to "based"; the
                // build address sends only the data source fields, with no cmd or dictName.
                string s = tablesParams.cmd == ECmd.update ? "update" : "based";
                return Utils.BuildUrl("~/admin/DecimalFixStart.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}",
                    s, tablesParams.dictName, tablesParams.dsnName, tablesParams.dsnDriver, tablesParams.driverName);

            }
        }

        public override string GetMenuTitle()
        {
            return DecimalFixStart1.GetMenuTitle();
        }
    }
}
