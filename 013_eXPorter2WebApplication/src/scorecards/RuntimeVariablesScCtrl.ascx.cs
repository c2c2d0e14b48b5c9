using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Logic;
using System.Collections.Generic;
using eXPorter2DataSets;
using eXPorter2Configuration;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Worker;
using System.Linq;
using eXPorter2Controls;
using eXPorter2WebApplication.controls;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.scorecards
{
    public partial class RuntimeVariablesScCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters the page cannot work, so the user is sent back to the scorecard
            // main page.
            if (this.Parameters == null)
                HistoryManager.Redirect(ScMain.GetRedirectAddress(), true);

            // The list control calls these delegates from its forward and back buttons, so they
            // are assigned on every request, postbacks included.
            RuntimeVariableList1.goForward = new controls.RuntimeVariableList.GoDelegate(GoForward);
            RuntimeVariableList1.goBackward = new controls.RuntimeVariableList.GoDelegate(GoBackward);

            if (!(base.IsPostBack))
            {
                List<LPVariableSet> listVariables = null;

                // In EP based KPI mode the variables come from the report itself, wrapped in a
                // single set named after the report's EP and dictionary.
                if (this.Parameters.mode == ERuntimeVarParamsMode.EPBasedKpiParams)
                {
                    List<LPVariable> epVariables = LPVariableManager.GetEPVariables(this.Parameters.initEPBasedKpiParams.idReport);
                    if (epVariables != null && epVariables.Count > 0)
                    {
                        dsViewReport.ViewEPListDataTable epDt = CManagerReport.GetEPList_byUser(Current.user.UserName);
                        // The report row is looked up among the EPs visible to the current user;
                        // if none matches, the shared variable sets are used instead.
                        dsViewReport.ViewEPListRow[] epDr = (dsViewReport.ViewEPListRow[])epDt.Select(string.Format("{0}={1}", epDt.IDReportColumn.ColumnName, this.Parameters.initEPBasedKpiParams.idReport));
                        if (epDr.Length > 0)
                        {
                            dsViewReport.ViewEPListRow epRow = epDr[0];
                            LPVariableSet variableSetFromReport = new LPVariableSet(epRow.EPName, epRow.DictName, 0, epVariables);
                            listVariables = new List<LPVariableSet>() { variableSetFromReport };
                        }
                    }
                }

                // The shared variable sets are cleared first so values left over from an earlier
                // run do not reappear.
                if (listVariables == null)
                {
                    listVariables = eXPorter2Logic.lp.LPManager.lpVariableSetList;

                    //vamos a borrar los valores mantenidos en los controles de las variables
                    if (listVariables != null)
                    {
                        foreach (LPVariableSet variableSet in listVariables)
                        {
                            variableSet.Clear();
                        }
                    }
                }

                // With no variables at all (the shared sets come back empty, not null) the step is skipped:
                // the page moves forward and its own history entry is removed.
                if (listVariables == null || listVariables.Count == 0)
                {
                    this.GoForward();

                    //in QVR there were no previous states, so we must remove current state
                    //or state prior to current state (not previous, since state prior to current one is previous state) before redirect. In all cases there are none, so we remove current state
                    HistoryManager.EraseItem(0);

                    return;
                }

                // Going forward from the list is turned off in EP based KPI mode.
                bool canGoForward = (this.Parameters.mode != ERuntimeVarParamsMode.EPBasedKpiParams);
                if (!(RuntimeVariableList1.MyDataBind(listVariables, canGoForward)))
                {
                    //in QVR there were no previous states, so we must remove current state
                    //or state prior to current state (not previous, since state prior to current one is previous state) before redirect. In all cases there are none, so we remove current state
                    HistoryManager.EraseItem(0);
                }
            }
        }

        private RuntimeVariablesScParams Parameters
        {
            get { return (this.Page as RuntimeVariablesSc).Parameters; }
        }

        private void GoForward()
        {
            // Only EP based KPI mode has a forward target; in other modes this does nothing.
            if (this.Parameters.mode == ERuntimeVarParamsMode.EPBasedKpiParams)
            {
                HistoryManager.Redirect(ExportResultsSc.GetRedirectAddress(this.Parameters.storeIdx));
            }
        }

        private void GoBackward()
        {
            HistoryManager.OnCancelButtonClick();

            // History is unwound first; in EP based KPI mode the user then returns to the KPI
            // initialisation page for the same KPI.
            if (this.Parameters.mode == ERuntimeVarParamsMode.EPBasedKpiParams)
            {
                Response.Redirect(InitKPI.GetRedirectAddress(this.Parameters.initEPBasedKpiParams.kpiId));
            }
        }

        public string GetMenuTitle()
        {
            return "Initialize KPI";
        }

        public object GetPageTitle()
        {
            return "Initialize KPI";
        }
    }
}
