/*
 * Collects values for runtime variables before a report export, an LP run, a schedule, or an edit
 * of a schedule instance. On the first load, Page_Load builds a list of variable sets that depends
 * on Parameters.mode. If that gives nothing, it falls back to LPManager's shared list after
 * clearing each set, then binds the result to RuntimeVariableList1. GoForward and GoBackward are
 * handed to the list control as delegates and redirect by mode. Parameters always comes from the
 * host page, so this control needs a RuntimeVariablesUserProcess page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication
{
    public partial class RuntimeVariablesUserProcessCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no parameters the user is sent to a list page: LPList for basic users and
            // EPList for all others.
            if (Parameters == null)
            {
                if (Current.user.IsBasic)
                    HistoryManager.Redirect(LPList.GetRedirectAddress(), true);
                else
                    HistoryManager.Redirect(EPList.GetRedirectAddress(), true);
            }

            // The delegates are set on every request, postbacks too, because a field set on an
            // earlier request is not kept and the list control needs them to navigate.
            RuntimeVariableList1.goForward = new RuntimeVariableList.GoDelegate(GoForward);
            RuntimeVariableList1.goBackward = new RuntimeVariableList.GoDelegate(GoBackward);

            // The variable list is built and bound only on the first request; postbacks rely on
            // the list control's own state.
            if (!IsPostBack)
            {
                List<LPVariableSet> list = null;

                // In ExportEP mode a set is built only when the report has variables and the
                // user's EP list contains its row; in every other case list stays null here.
                if (Parameters.mode == ERuntimeVarParamsMode.ExportEP)
                {
                    List<LPVariable> epVariables = LPVariableManager.GetEPVariables((int)Parameters.idReport);

                    if (epVariables != null && epVariables.Count > 0)
                    {
                        dsViewReport.ViewEPListDataTable epListTable = CManagerReport.GetEPList_byUser(Current.user.UserName);
                        // Filters the user's EP list with a DataTable expression such as
                        // "<IDReport column>=42", taking the column name from the table itself.
                        dsViewReport.ViewEPListRow[] epListRows = (dsViewReport.ViewEPListRow[])epListTable.Select(string.Format("{0}={1}", epListTable.IDReportColumn.ColumnName, Parameters.idReport));
                        if (epListRows.Length > 0)
                        {
                            dsViewReport.ViewEPListRow epListRow = (dsViewReport.ViewEPListRow)epListRows[0];
                            LPVariableSet varSet = new LPVariableSet(epListRow.EPName, epListRow.DictName, 0, epVariables);
                            list = new List<LPVariableSet>() { varSet };
                        }
                    }
                }
                else if (Parameters.mode == ERuntimeVarParamsMode.RunLP)
                {
                    // The LP is opened first because LoadLPVariableSetList needs the opened line
                    // set together with the LP name.
                    LPLineSet lp = LPManager.OpenLP(Parameters.lp, true);
                    list = LPManager.LoadLPVariableSetList(Parameters.lp, lp, (int?)null);
                }
                else if (Parameters.mode == ERuntimeVarParamsMode.ScheduleLP)
                {
                    // ScheduleLP without a schedule id leaves list null. With an id, the saved
                    // variable rows are loaded through an adapter that the using block disposes.
                    if (Parameters.idSchedule != null)
                    {
                        ds1.ScheduleDefLPVarDataTable tbl;
                        using (ds1TableAdapters.ScheduleDefLPVarTableAdapter a = AdapterManager.Create<ds1TableAdapters.ScheduleDefLPVarTableAdapter>())
                            tbl = a.GetDataByIDSchedule((int)Parameters.idSchedule);
                        // The LP name comes from DesignerParamsManager.lpName here, not from
                        // Parameters.lp.
                        list = LPManager.LoadLPVariableSetList(DesignerParamsManager.lpName, tbl);
                    }
                }
                else if (Parameters.mode == ERuntimeVarParamsMode.ScheduleLP_Edit_StaticVarOnly)
                {
                    // idScheduleInst must be set in this mode; casting a null int? throws
                    // InvalidOperationException.
                    list = LPManager.LoadLPVariableSetList((int)Parameters.idScheduleInst);
                }

                // Fallback: reuse LPManager's shared set list, and call Clear on each set first so
                // values from an earlier use are not carried into this one.
                if (list == null)
                {
                    list = LPManager.lpVariableSetList;

                    if (list != null)
                        foreach (LPVariableSet varSet in list)
                            varSet.Clear();
                }

                // With no list at all there is nothing to ask, so the control moves straight on
                // and removes history item 0.
                if (list == null)
                {
                    GoForward();
                    HistoryManager.EraseItem(0);
                }
                else
                {
                    // The flag is true for every mode except ExportEP. MyDataBind returns false
                    // when no value needs asking; history item 0 is then removed, but no redirect
                    // happens here.
                    bool variableDefaultValuesMissing = Parameters.mode != ERuntimeVarParamsMode.ExportEP;
                    bool askForVariableValues = RuntimeVariableList1.MyDataBind(list, variableDefaultValuesMissing);
                    if (!askForVariableValues)
                        HistoryManager.EraseItem(0);
                }
            }
        }

        /// <summary>
        /// Read again on every access by casting Page. Hosting the control on any other page type
        /// throws InvalidCastException.
        /// </summary>
        private RuntimeVariablesUserProcessParams Parameters
        {
            get
            {
                RuntimeVariablesUserProcess thisPage = (RuntimeVariablesUserProcess)Page;
                return thisPage.Parameters;
            }
        }

        /// <summary>
        /// Goes through HistoryManager, and the target depends on the mode. The ExportEP, RunLP and
        /// ScheduleLP targets cast copy (and suppressHeaders for ExportEP) to bool, so those values
        /// must be set. Any other mode does not redirect.
        /// </summary>
        private void GoForward()
        {
            if (Parameters.mode == ERuntimeVarParamsMode.ExportEP)
                HistoryManager.Redirect(ExportResultsUserProcess.GetRedirectAddress((int)Parameters.idReport, (bool)Parameters.suppressHeaders, (bool)Parameters.copy));
            else if (Parameters.mode == ERuntimeVarParamsMode.RunLP)
                HistoryManager.Redirect(RunningLP.GetRedirectAddress(Parameters.lp, (bool)Parameters.copy));
            else if (Parameters.mode == ERuntimeVarParamsMode.ScheduleLP)
                HistoryManager.Redirect(LPSchedulerUserProcess.GetRedirectAddress(Parameters.lp, (bool)Parameters.copy));
            else if (Parameters.mode == ERuntimeVarParamsMode.ScheduleLP_Edit_StaticVarOnly)
                HistoryManager.Redirect(Parameters.back);
        }

        /// <summary>
        /// Runs the history cancel step before leaving. It then uses Response.Redirect, which ends
        /// the response, to go to the details page for the mode. ScheduleLP returns to the same
        /// scheduler address GoForward uses.
        /// </summary>
        private void GoBackward()
        {
            HistoryManager.OnCancelButtonClick();

            if (Parameters.mode == ERuntimeVarParamsMode.ExportEP)
                Response.Redirect(EPDetails.GetRedirectAddress((int)Parameters.idReport, (bool)Parameters.suppressHeaders, (bool)Parameters.copy));
            else if (Parameters.mode == ERuntimeVarParamsMode.RunLP)
                Response.Redirect(LPDetails.GetRedirectAddress(Parameters.lp, (bool)Parameters.copy));
            else if (Parameters.mode == ERuntimeVarParamsMode.ScheduleLP)
                Response.Redirect(LPSchedulerUserProcess.GetRedirectAddress(Parameters.lp, (bool)Parameters.copy));
            else if (Parameters.mode == ERuntimeVarParamsMode.ScheduleLP_Edit_StaticVarOnly)
            {
                Response.Redirect(Parameters.back);
            }
        }

        /// <summary>
        /// Returns an empty string when the resource is missing, while GetPageTitle returns the raw
        /// object, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string s = string.Empty;
            object oTitle = GetLocalResourceObject("MenuTitle");
            if (oTitle != null)
                s = oTitle.ToString();
            return s;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
