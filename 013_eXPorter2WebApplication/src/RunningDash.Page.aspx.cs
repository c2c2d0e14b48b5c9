/*
 * Runs a dashboard from a URL that carries an index. GetRedirectAddress stores the LP variable
 * sets in RunningDashCtrl under a random index and puts that index into the address.
 * RunningDashParams.Gather reads the index back from the request before the base dashboard
 * parameters are gathered. The iBuilder stylesheet is shown only when the application runs in
 * iBuilder mode.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using System.Collections.Generic;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication
{
    public class RunningDash : eXPorter2Page<RunningDashParams>
    {
        protected PlaceHolder phCSSJS;
        protected HtmlGenericControl cssIBuilder;
        protected HtmlForm Form1;
        protected ScriptManager ScriptManager1;
        protected RunningDashCtrl RunningDash1;

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(RunningDash1.GetPageTitle());

            if (!IsPostBack)
            {
                // The stylesheet is hidden first and then shown only in iBuilder mode; this
                // happens on the first request only.
                cssIBuilder.Visible = false;

                if (Current.exporterRunningMode == eXPorter2Common.ExporterMode.iBuilder)
                {
                    cssIBuilder.Visible = true;
                }
            }
        }
        #endregion

        #region Public Methods

        public static string GetRedirectAddress(DashboardParams pars, List<LPVariableSet> lpVariableSetList)
        {
            // The random index links the stored variable sets to the address built below.
            int index = Utils.random.Next();
            RunningDashCtrl.SetLPVariableSetList(lpVariableSetList, index);

            // With index 42, the string "index=42" is passed to pars.Print and the result is
            // appended to the dashboards path.
            return "~/dashboards/RunningDash.aspx" + pars.Print(string.Format("index={0}", index));
        }

        #endregion

        public override string GetMenuTitle()
        {
            return RunningDash1.GetMenuTitle();
        }
    }

    public class RunningDashParams : DashboardParams
    {
        public int index;

        public override bool Gather()
        {
            var repli = WebUtils.Request("index");
            int i;

            // Gather fails without consulting the base when index is missing, blank or not an
            // integer. For example, "12" sets index to 12, and then the base parameters decide the
            // result.
            if (repli != null && repli.Trim() != string.Empty && int.TryParse(repli, out i))
            {
                index = i;
                return base.Gather();
            }
            return false;
        }
    }
}
