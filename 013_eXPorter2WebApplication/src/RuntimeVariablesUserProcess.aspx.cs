/*
 * Hosts the runtime variables control and builds the URLs that open it in four modes: report
 * reference, run procedure, scheduler details and modifying scheduler parameters. Each URL carries
 * the mode as its integer value and booleans as 1 or 0, and the LP name and back address are
 * URL-encoded. The parsed parameters are exposed through IRuntimeVariables.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class RuntimeVariablesUserProcess : eXPorter2Page<RuntimeVariablesUserProcessParams>, IRuntimeVariables
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(RuntimeVariablesUserProcess1.GetPageTitle());
        }

        public static string GetRedirectAddress_EP(int idReport, bool suppressHeaders, bool copy)
        {
            string url = string.Format("~/userProcess/RuntimeVariablesUserProcess.aspx?mode={0}&idReport={1}&suppressHeaders={2}&copy={3}"
                , (int)eXPorter2Common.ERuntimeVarParamsMode.ESRef, idReport, suppressHeaders ? 1 : 0, copy ? 1 : 0);
            return url;
        }

        public static string GetRedirectAddress_LP(string lp, bool copy)
        {
            string url = string.Format("~/userProcess/RuntimeVariablesUserProcess.aspx?lp={0}&copy={1}&mode={2}"
                , eXPorter2Utils.Utils.UrlEncode(lp), copy ? 1 : 0, (int)eXPorter2Common.ERuntimeVarParamsMode.RunProcedure);
            return url;
        }

        public static string GetRedirectAddress_SchedulerDetails(string lp, bool copy, int runVarSetIdx, int? idSchedule)
        {
            // A null idSchedule formats as an empty value, so the URL ends with idSchedule=.
            string url = string.Format("~/userProcess/RuntimeVariablesUserProcess.aspx?lp={0}&copy={1}&mode={2}&runVarSetIdx={3}&idSchedule={4}"
                , eXPorter2Utils.Utils.UrlEncode(lp), copy ? 1 : 0, (int)eXPorter2Common.ERuntimeVarParamsMode.SchedulerDetails, runVarSetIdx, idSchedule);

            return url;
        }

        public static string GetRedirectAddress_EditInst(SchedulesListingUserProcessParams pars, string back, int idScheduleInst)
        {
            // pars.copy.Value throws InvalidOperationException when copy is null, so callers must
            // pass parameters with a parsed copy value.
            string url = string.Format("~/userProcess/RuntimeVariablesUserProcess.aspx?lp={0}&copy={1}&mode={2}&back={3}&idScheduleInst={4}"
                , eXPorter2Utils.Utils.UrlEncode(pars.lp), pars.copy.Value ? 1 : 0, (int)eXPorter2Common.ERuntimeVarParamsMode.ModifySchedulerParams,
                eXPorter2Utils.Utils.UrlEncode(back), idScheduleInst);

            return url;
        }

        public override string GetMenuTitle()
        {
            return RuntimeVariablesUserProcess1.GetMenuTitle();
        }

        #region IRuntimeVariables methods
        public IRuntimeVariablesParams iParameters { get { return this.Parameters; } }
        #endregion
    }
}
