/*
 * Dashboard parameters that also satisfy IRuntimeVariablesParams, always reporting the mode as
 * dashboards; everything else comes from DashboardParams.
 */
using System.Web;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class RuntimeVariablesDashboardsParams : DashboardParams, IRuntimeVariablesParams
    {
        #region IRuntimeVariablesParams Members
        public ERuntimeVarParamsMode mode
        {
            get { return ERuntimeVarParamsMode.dashboards; }
        }

        #endregion
    }
}
