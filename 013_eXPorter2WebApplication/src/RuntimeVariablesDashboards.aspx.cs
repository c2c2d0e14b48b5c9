/*
 * Hosts the runtime-variables control for dashboards and implements IRuntimeVariables by handing
 * out the page's parsed parameters. Code that holds only the interface can reach those parameters
 * through iParameters. Links to the page are built from DashboardParams.Print alone.
 */
using System;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class RuntimeVariablesDashboards
        : eXPorter2Page<RuntimeVariablesDashboardsParams>
        , IRuntimeVariables
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(RuntimeVariablesDashboards1.GetPageTitle());
        }

        static public string GetRedirectAddress(DashboardParams pars)
        {
            return "~/dashboards/RuntimeVariablesDashboards.aspx" + pars.Print();
        }

        #region IRuntimeVariables member

        public IRuntimeVariablesParams iParameters
        {
            get { return Parameters; }
        }

        #endregion

        public override string GetMenuTitle()
        {
            return RuntimeVariablesDashboards1.GetMenuTitle();
        }
    }
}
