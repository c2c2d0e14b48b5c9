/*
 * Shows the runtime variables of a set of steps, lets the user enter values or copy them from
 * compatible variables, and stores the result according to the page's mode. Derived data is held
 * in HttpContext.Items for the current request only: the variable list, a map of compatible
 * variables and the proposed copy rules. Public helpers read that data back while the repeater
 * binds its child lists. On OK, each child list hands back its values, copy sources are resolved
 * in dependency order, and the mode decides the next step: saving or updating a schedule, storing
 * the lists on LPManager, writing values of a schedule instance through a table adapter, or
 * redirecting to dashboards. Navigation goes through the goForward and goBackward delegates that
 * the hosting page assigns.
 */
using System;
using System.Web.UI;
using eXPorter2Logic.variables;
using eXPorter2Logic.lp;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using System.Linq;
using System.Web;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2DataAccess;
using System.Text;
using eXPorter2Worker;
using eXPorter2DataSets;
using System.Data.SqlClient;
using System.Data;
using eXPorter2DataSets.dsViewLPTableAdapters;
using System.IO;

namespace eXPorter2WebApplication.controls
{
    public partial class RuntimeVariableList : eControl
    {
        /// <summary>
        /// goForward and goBackward are set by the hosting page; while null, GoForward and
        /// GoBackward do nothing.
        /// </summary>
        public delegate void GoDelegate();
        public GoDelegate goForward;
        public GoDelegate goBackward;
             
        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(Page, "~/controls/VariableValueListByHand.js");
            ResourceHelper.AddLocalizedJavascript(Page, "~/controls/VariableValueList.js");
            ResourceHelper.AddLocalizedJavascript(Page, "~/SimpleCalendarWidget.js");
            if (!IsPostBack)
            {
                // Focus goes to the top OK button on the first load only, so postbacks keep the
                // user's focus.
                Page.SetFocus(ButtonOKTop);
            }
        }

        #region LP Variables

        /// <summary>
        /// The list is cached per request in Context.Items, so a second call in the same request
        /// returns the first result even if different lines are passed.
        /// </summary>
        private List<LPVariableSet> LPVariablesList(List<LPLineEP> lines)
        {
            List<LPVariableSet> lpVariablesList = Context.Items[CKeys.RuntimeVariableList_LPVariablesList] as List<LPVariableSet>;
            if (lpVariablesList == null)
            {
                lpVariablesList = LPVariableManager.GetEPVariables(lines);
                Context.Items[CKeys.RuntimeVariableList_LPVariablesList] = lpVariablesList;
            }
            return lpVariablesList;
        }
        /// <summary>
        /// The mode comes through IRuntimeVariables, so the hosting page must implement it.
        /// </summary>
        private ERuntimeVarParamsMode mode { get { return ((IRuntimeVariables)Page).iParameters.mode; } }
        /// <summary>
        /// Only RuntimeVariables and RuntimeVariablesUserProcess pages supply this value; any other
        /// page gives null, like idSchedule below.
        /// </summary>
        private int? runVarSetIdx
        {
            get
            {
                if (Page is RuntimeVariables)
                {
                    return ((RuntimeVariables)Page).Parameters.runVarSetIdx;
                }
                else if (Page is RuntimeVariablesUserProcess)
                {
                    return ((RuntimeVariablesUserProcess)Page).Parameters.runVarSetIdx;
                }
                return null;
            }
        }
        private int? idSchedule
        {
            get
            {
                if (Page is RuntimeVariables)
                {
                    return ((RuntimeVariables)Page).Parameters.idSchedule;
                }
                else if (Page is RuntimeVariablesUserProcess)
                {
                    return ((RuntimeVariablesUserProcess)Page).Parameters.idSchedule;
                }
                return null;
            }
        }


        public void MyDataBind(List<LPLineEP> lines)
        {
            List<LPVariableSet> lpVariablesList = LPVariablesList(lines);
            // The bool result is dropped; an automatic jump forward still happens inside, but this
            // caller is not told about it.
            MyDataBind(lpVariablesList, true);
        }

        // Returns false if the page is to be redirected to the next page immediately
        public bool MyDataBind(List<LPVariableSet> lpVariablesList, bool showUseValueFrom)
        {
            // With no variables, the two schedule modes save the schedule with the empty list and
            // move on only if saving succeeded. The three manual modes move on at once. Both
            // branches return false even when the save failed and an alert was shown. RUN, EP, the
            // schedule-instance modes and DASHBOARDS fall through and show the empty form.
            if (lpVariablesList.Count == 0)
            {
                // Jump automatically to running if there's no form to fill
                if (mode == ERuntimeVarParamsMode.SCHEDULE)
                {
                    if (ActualSaveUpdateSchedule(lpVariablesList))
                    {
                        GoForward();
                    }
                    return false;
                }
                else if (mode == ERuntimeVarParamsMode.SCHEDULE_MANUAL)
                {
                    if (ActualSaveUpdateSchedule(lpVariablesList))
                    {
                        GoForward();
                    }
                    return false;
                }
                else if (mode == ERuntimeVarParamsMode.RUN_RESUBMIT_MANUAL || mode == ERuntimeVarParamsMode.SCHEDULE_U_MANUAL
                         || mode == ERuntimeVarParamsMode.RECURRENT_MANUAL)
                {
                    GoForward();
                    return false;
                }
            }
            if (mode == ERuntimeVarParamsMode.SCHEDULE_U_MANUAL || mode == ERuntimeVarParamsMode.RECURRENT_MANUAL)
            {
                // Hide copy rules when editing schedule update
                chkHideBlocked.CssClass += " hiddenEntirely";
                ButtonProposeCopyRulesTop.Visible = false;
                ButtonProposeCopyRules.Visible = false;
            }
            // The compatibility map and proposed copy rules are stored before the repeater binds,
            // so GetCompatibleVariableIdents and GetDefCopyRule can find them during binding.
            FindCompatibleVariables(lpVariablesList);
            LastProposedCopyRulesSet = new ProposedCopyRulesSet(lpVariablesList);
            LPVariableSetList = lpVariablesList;
            RepeaterRuntimeVariableLists.DataSource = lpVariablesList;
            RepeaterRuntimeVariableLists.DataBind();
            if (!showUseValueFrom)
            {
                // A CSS class is used instead of Visible, so the cell stays in the page with its
                // ClientID.
                TDValues.Attributes["class"] = "HiddenUseValueFrom";
            }
            // Schedule instances can only be edited while CanUpdateScheduleInst allows it;
            // otherwise the save and clear buttons are disabled. idScheduleInst must then be
            // present, or .Value throws.
            if (mode == ERuntimeVarParamsMode.SCHEDULE_INST || mode == ERuntimeVarParamsMode.SCHEDULE_INST_U)
            {
                int idScheduleInst;
                if (Page is RuntimeVariables)
                {
                    RuntimeVariablesParams Parameters = (Page as RuntimeVariables).Parameters;
                    idScheduleInst = Parameters.idScheduleInst.Value;
                }
                else
                {
                    RuntimeVariablesUserProcessParams Parameters = (Page as RuntimeVariablesUserProcess).Parameters;
                    idScheduleInst = Parameters.idScheduleInst.Value;
                }
                bool canUpdateScheduleInst = CanUpdateScheduleInst(idScheduleInst);
                if (!canUpdateScheduleInst)
                {
                    ButtonOK.Enabled = false;
                    ButtonOKTop.Enabled = false;
                    ButtonClear.Enabled = false;
                    ButtonClearTop.Enabled = false;
                }
            }
            // Hide buttons if no variables
            bool anyVar = (lpVariablesList != null && lpVariablesList.Count > 0);
            if (!anyVar)
            {
                LabelNoVars.Visible = true;
                ButtonOK.Enabled = false;
                ButtonOKTop.Enabled = false;
                ButtonClear.Enabled = false;
                ButtonClearTop.Enabled = false;
            }
            return true;
        }
        /// <summary>
        /// For stepIndex 0 and a runtime variable described "Amount" with name "amt", this gives
        /// "Step 1, Amount (name: amt)". The string serves both as dictionary key and as display
        /// text.
        /// </summary>
        public static string GenVariableIdentifier(LPVariableSet lpVariableSet, LPVariable lpVariable)
        {
            CVariableRuntime runtimeVar = ManagerVariables.GetRuntimeVar(lpVariable.idRuntimeVariable);
            return string.Format("Step {0}, {1} (name: {2})", lpVariableSet.stepIndex + 1, runtimeVar.Description, runtimeVar.Name);
        }

        /// <summary>
        /// Maps every variable's identifier to the identifiers of its compatible variables. Each
        /// pair is checked, so runtime-variable lookups grow with the square of the variable count.
        /// </summary>
        private void FindCompatibleVariables(List<LPVariableSet> lpVariableSetList)
        {
            Dictionary<string, List<string>> dict = new Dictionary<string, List<string>>();
            foreach (LPVariableSet lpVariableSet in lpVariableSetList)
            {
                foreach (LPVariable lpVariable in lpVariableSet.list)
                {
                    string varIdent = GenVariableIdentifier(lpVariableSet, lpVariable);
                    dict[varIdent] = FindCompatibleVariables(lpVariableSetList, lpVariable);
                }
            }
            CompatibleVariables = dict;
        }
        /// <summary>
        /// These properties live in Context.Items, so on a later request they are null until
        /// MyDataBind runs again.
        /// </summary>
        private ProposedCopyRulesSet LastProposedCopyRulesSet
        {
            get
            {
                return Context.Items[CKeys.LastProposedCopyRulesSet] as ProposedCopyRulesSet;
            }
            set
            {
                Context.Items[CKeys.LastProposedCopyRulesSet] = value;
            }
        }

        private Dictionary<string, List<string>> CompatibleVariables
        {
            get
            {
                return Context.Items[CKeys.CompatibleVariables] as Dictionary<string, List<string>>;
            }
            set
            {
                Context.Items[CKeys.CompatibleVariables] = value;
            }
        }
        public List<LPVariableSet> LPVariableSetList
        {
            get
            {
                return Context.Items[CKeys.LPVariableSetList] as List<LPVariableSet>;
            }
            set
            {
                Context.Items[CKeys.LPVariableSetList] = value;
            }
        }
        /// <summary>
        /// Finds the set holding the variable via List.Contains, then looks up its identifier. The
        /// result is null if the map was not built in this request or has no entry.
        /// </summary>
        public List<string> GetCompatibleVariableIdents(List<LPVariableSet> lpVariableSetList, LPVariable lpVariable)
        {
            Dictionary<string, List<string>> dict = CompatibleVariables;
            if (dict != null)
            {
                foreach (LPVariableSet lpVariableSet in lpVariableSetList)
                {
                    if (lpVariableSet.list.Contains(lpVariable))
                    {
                        string varIdent = GenVariableIdentifier(lpVariableSet, lpVariable);
                        if (dict.ContainsKey(varIdent))
                        {
                            return dict[varIdent];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Proposes the group's leading variable, which is the first in the group, as the copy
        /// source. The result is null when no rules exist, the variable is in no group, or the
        /// variable is the leader itself. SingleOrDefault throws if the variable sits in more than
        /// one group.
        /// </summary>
        public string GetDefCopyRule(List<LPVariableSet> lpVariableSetList, LPVariable lpVariable)
        {
            ProposedCopyRulesSet proposedCopyRulesSet = LastProposedCopyRulesSet;
            if (proposedCopyRulesSet != null)
            {
                LPVarCopyGroup group = proposedCopyRulesSet.groups.Where(g => g.lpVariableList.Contains(lpVariable)).SingleOrDefault();
                if (group != null)
                {
                    LPVariable copyFromVar = group.GetGroupLeadingVar();
                    if (copyFromVar != lpVariable)
                    {
                        foreach (LPVariableSet lpVariableSet in lpVariableSetList)
                        {
                            if (lpVariableSet.list.Contains(copyFromVar))
                            {
                                string varIdent = GenVariableIdentifier(lpVariableSet, copyFromVar);
                                return varIdent;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Two different variables are compatible when column type and multi-value flag match and
        /// their current value sets are equal; two variables with no values also count as
        /// compatible.
        /// </summary>
        private List<string> FindCompatibleVariables(List<LPVariableSet> lpVariablesList, LPVariable lpVariable)
        {
            List<string> list = new List<string>();
            foreach (LPVariableSet lpVariableSet in lpVariablesList)
            {
                foreach (LPVariable itLPVariable in lpVariableSet.list)
                {
                    if (itLPVariable == lpVariable) continue; // skip itself
                    if (itLPVariable.columnType == lpVariable.columnType
                        && itLPVariable.manyValues == lpVariable.manyValues)
                    {
                        string[] valuesA = GetVariableValues(lpVariable);
                        string[] valuesB = GetVariableValues(itLPVariable);
                        if (ArraysAreEqual(valuesA, valuesB))
                        {
                            list.Add(GenVariableIdentifier(lpVariableSet, itLPVariable));
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// A missing array and an empty one both become null, so ArraysAreEqual treats them alike.
        /// </summary>
        private string[] GetVariableValues(LPVariable lpVariable)
        {
            CVariableRuntime clientVar = ManagerVariables.GetRuntimeVar(lpVariable.idRuntimeVariable);
            CRunVarValues crv = clientVar.ValuesToStringArray();
            if (crv != null && crv.valueArray != null && crv.valueArray.Length > 0)
            {
                return crv.valueArray;
            }
            return null;
        }
        /// <summary>
        /// The comparison ignores order and counts: {"x","x","y"} vs {"x","y","y"} has equal
        /// lengths 3 and every item of the first is found in the second, so it is true.
        /// </summary>
        private bool ArraysAreEqual(string[] a, string[] b)
        {
            if (a == null && b == null) return true;
            if (a == null || b == null) return false;
            if (a.Length != b.Length) return false;
            foreach (string item in a)
            {
                if (Array.IndexOf(b, item) < 0)
                    return false;
            }
            return true;
        }

        #endregion


        protected override void OnPreRender(EventArgs e)
        {
            // Javasript to start value list manager
            StringBuilder sb = new StringBuilder();
            // Hands the client ID of the values cell to the client-side value list manager. Going
            // through ScriptManager lets the script run after partial postbacks too.
            sb.Append("exp_runVarListManager.TDValues_Id = '" + TDValues.ClientID + "';\r\n");
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);
            base.OnPreRender(e);
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    // Gather state from UI
                    List<LPVariableSet> lpVariableSetList = new List<LPVariableSet>();
                    // Values are fetched from every item first, because FillCopyFromValues needs
                    // the complete list to resolve sources in other steps; a single loop would
                    // give early items a partial list.
                    foreach (RepeaterItem item in RepeaterRuntimeVariableLists.Items)
                    {
                        if (item.Controls.Count >= 2)
                        {
                            // A direct cast: an item whose second child is not a
                            // RuntimeVariableValueList throws and ends in the alert below.
                            RuntimeVariableValueList runtimeVariableValueList = (RuntimeVariableValueList)item.Controls[1];
                            LPVariableSet rvcv = runtimeVariableValueList.FetchValues();
                            lpVariableSetList.Add(rvcv);
                        }
                    }
                    foreach (RepeaterItem item in RepeaterRuntimeVariableLists.Items)
                    {
                        if (item.Controls.Count >= 2)
                        {
                            RuntimeVariableValueList runtimeVariableValueList = (RuntimeVariableValueList)item.Controls[1];
                            runtimeVariableValueList.FillCopyFromValues(lpVariableSetList);
                        }
                    }
                    // Fill all values
                    bool progress;
                    List<LPVariable> copyValues = new List<LPVariable>();
                    foreach (LPVariableSet lpVariableSet in lpVariableSetList)
                    {
                        foreach (LPVariable lpVariable in lpVariableSet.list)
                        {
                            if (lpVariable.copyFromLPVariable != null)
                            {
                                copyValues.Add(lpVariable);
                            }
                        }
                    }
                    // Suppose A copies from B and B from C, with the list [A, B]. In pass 1, A is
                    // skipped because B is still pending, and B loads from C and is removed. In
                    // pass 2, A loads from B. A cycle such as A↔B never makes progress and raises
                    // the exception.
                    while (copyValues.Count > 0)
                    {
                        progress = false;
                        for (int i = 0; i < copyValues.Count; i++)
                        {
                            LPVariable lpVariable = copyValues[i];
                            // Only copy a value if its dependent value is not also to be copied
                            if (!copyValues.Contains(lpVariable.copyFromLPVariable))
                            {
                                lpVariable.LoadFromDependentLPVar();
                                copyValues.RemoveAt(i); // remove from list of variables that must be copied
                                // Stepping back keeps the element that shifted into slot i from
                                // being skipped.
                                i--;
                                progress = true; // found one that can be copied
                            }
                        }
                        if (!progress)
                        {
                            // Remaining probably have circular dependency, so break to avoid infinite loop
                            throw new Exception("Circular dependency found in LP Variables.");
                        }
                    }
                    // Check if all values are specified or follow variable strategies
                    bool ok = true;
                    // ok stays true in every mode except the two schedule saves, so those other
                    // modes always go forward unless they return early.
                    if (mode == ERuntimeVarParamsMode.SCHEDULE)
                    {
                        ok = ActualSaveUpdateSchedule(lpVariableSetList);
                    }
                    else if (mode == ERuntimeVarParamsMode.SCHEDULE_MANUAL)
                    {
                        ok = ActualSaveUpdateSchedule(lpVariableSetList);
                    }
                    else if (mode == ERuntimeVarParamsMode.RUN)
                    {
                        // RUN and the manual modes store the lists for running; EP replaces the
                        // edited lists and marks the lines as altered.
                        LPManager.lpVariableSetList_Run = lpVariableSetList;
                    }
                    else if (mode == ERuntimeVarParamsMode.EP)
                    {
                        LPManager.lpVariableSetList = lpVariableSetList;
                        LPManager.LPLines.IsAltered = true;
                        // No need to check uninitialized variables for eXPorters, because during the course of editing them,
                        // all eXPorters were saved in their default values. Therefore, even if the user didn't change a parameter
                        // value, there should still be a variable with that value saved in the database, so any uninitialized
                        // variables found happened because of an error when saving the parameters.
                    }
                    else if (mode == ERuntimeVarParamsMode.SCHEDULE_INST || mode == ERuntimeVarParamsMode.SCHEDULE_INST_U)
                    {
                        string error = ActualSaveInstRunVarValue(lpVariableSetList);
                        if (error != null)
                        {
                            // A failed schedule-instance save shows the message and stays on the
                            // page.
                            WebUtils.Alert(error, "cannotUpdate", sender as Button);
                            return;
                        }
                    }
                    else if (mode == ERuntimeVarParamsMode.RUN_RESUBMIT_MANUAL || mode == ERuntimeVarParamsMode.SCHEDULE_U_MANUAL
                         || mode == ERuntimeVarParamsMode.RECURRENT_MANUAL)
                    {
                        LPManager.lpVariableSetList_Run = lpVariableSetList;
                    }
                    else if (mode == ERuntimeVarParamsMode.DASHBOARDS)
                    {
                        // Dashboards redirect directly with the values and skip goForward.
                        HistoryManager.Redirect(RunningDash.GetRedirectAddress((Page as RuntimeVariablesDashboards).Parameters, lpVariableSetList), true);
                        return;
                    }
                    if (ok)
                    {
                        GoForward();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a circular copy dependency, is shown as an alert next
                // to the clicked button.
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        private bool ActualSaveUpdateSchedule(List<LPVariableSet> lpVariableSetList)
        {
            // The session key joins the scheduler-details key with runVarSetIdx, so runVarSetIdx
            // must be set. Without details in the session, nothing is saved and true is returned.
            CSchedulerDetails details = Session[oldWSKeys.LPSchedulerDetails + runVarSetIdx.Value] as CSchedulerDetails;
            if (details != null)
            {
                // An idSchedule from the page means update; without one, a new schedule is saved.
                if (idSchedule != null)
                {
                    // Update an existing schedule
                    string error = LPSchedulerDetailsCtrl.ActualUpdateSchedule(details, lpVariableSetList, idSchedule.Value);
                    if (error != null)
                    {
                        string msg = string.Empty;
                        // The local resource is a format string receiving the error as {0}; a
                        // missing resource yields an empty message.
                        object obj = GetLocalResourceObject("UpdatingScheduleError");
                        if (obj != null) msg = obj.ToString();
                        msg = string.Format(msg, error);
                        WebUtils.Alert(msg, "errorUpdating", this);
                        return false;
                    }
                }
                else
                {
                    // Save the new schedule
                    string error = LPSchedulerDetailsCtrl.ActualSaveSchedule(details, lpVariableSetList);
                    if (error != null)
                    {
                        string msg = string.Empty;
                        object obj = GetLocalResourceObject("SavingScheduleError");
                        if (obj != null) msg = obj.ToString();
                        msg = string.Format(msg, error);
                        WebUtils.Alert(msg, "errorSaving", this);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Queries the instance for the current user's name. Only a first row whose line status is
        /// NotStarted or InProcess allows updates; no row or a null status gives false.
        /// </summary>
        private bool CanUpdateScheduleInst(int idScheduleInst)
        {
            using (ScheduleInstancesTableAdapter adapter = AdapterManager.Create<ScheduleInstancesTableAdapter>())
            {
                dsViewLP.ScheduleInstancesDataTable dt = adapter.GetDataByIDScheduleInst(Current.user.UserName, idScheduleInst);
                if (dt.Count > 0)
                {
                    dsViewLP.ScheduleInstancesRow row = dt[0];
                    if (!row.IsLineStatusNull())
                    {
                        if (row.LineStatus == (int)eLPLineStatus.NotStarted || row.LineStatus == (int)eLPLineStatus.InProcess)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns null on success or for an empty list, and an error text otherwise. Permission is
        /// checked again at save time, since the state may have changed since the form was shown.
        /// </summary>
        private string ActualSaveInstRunVarValue(List<LPVariableSet> lpVariableSetList)
        {
            if (lpVariableSetList != null && lpVariableSetList.Count > 0)
            {
                int idScheduleInst;
                if (Page is RuntimeVariables)
                {
                    RuntimeVariablesParams Parameters = (Page as RuntimeVariables).Parameters;
                    idScheduleInst = Parameters.idScheduleInst.Value;
                }
                else
                {
                    RuntimeVariablesUserProcessParams Parameters = (Page as RuntimeVariablesUserProcess).Parameters;
                    idScheduleInst = Parameters.idScheduleInst.Value;
                }
                bool canUpdateScheduleInst = CanUpdateScheduleInst(idScheduleInst);
                if (!canUpdateScheduleInst)
                {
                    return "This scheduled instance cannot be updated.";
                }
                // Each set's stepIndex is mapped to the idLPLine of the instance's line at that
                // position.
                LPLineSet lines = LPLineSet.Create(idScheduleInst);
                using (eXPorter2DataSets.ds1TableAdapters.ScheduleInstLPVariableTableAdapter adapter = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.ScheduleInstLPVariableTableAdapter>())
                {

                    foreach (LPVariableSet lpVariableSet in lpVariableSetList)
                    {
                        int idLPLine = lines.GetLine(lpVariableSet.stepIndex).idLPLine.Value;
                        foreach (LPVariable lpVariable in lpVariableSet.list)
                        {
                            int? idLPLine_CopyFrom = null;
                            int? idRuntimeVariable_CopyFrom = null;
                            // The source is located by finding the set that holds it; if none
                            // does, both copy-from ids stay null and only the value is written.
                            if (lpVariable.copyFromLPVariable != null)
                            {
                                int? stepIndex_CopyFrom = null;

                                foreach (LPVariableSet lpVariableSetSearch in lpVariableSetList)
                                {
                                    if (lpVariableSetSearch.list.Contains(lpVariable.copyFromLPVariable))
                                    {
                                        stepIndex_CopyFrom = lpVariableSetSearch.stepIndex;
                                        break;
                                    }
                                }
                                if (stepIndex_CopyFrom.HasValue)
                                {
                                    idLPLine_CopyFrom = lines.GetLine(stepIndex_CopyFrom.Value).idLPLine.Value;
                                    idRuntimeVariable_CopyFrom = lpVariable.copyFromLPVariable.idRuntimeVariable;
                                }
                            }
                            // Writes the value as XML together with its copy source, keyed by
                            // instance, line and runtime variable.
                            adapter.UpdateValue(
                                lpVariable.SaveValueToXml(),
                                idLPLine_CopyFrom, idRuntimeVariable_CopyFrom,
                                idScheduleInst, idLPLine, lpVariable.idRuntimeVariable);
                        }
                    }
                }
            }
            return null;
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBackward();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }


        private void GoForward()
        {
            if (goForward != null)
            {
                goForward();
            }
        }
        private void GoBackward()
        {
            if (goBackward != null)
            {
                goBackward();
            }
        }

        /// <summary>
        /// Write-only: the script becomes the client onclick of both OK buttons and runs in the
        /// browser before the postback.
        /// </summary>
        public string goForwardScript
        {
            set
            {
                ButtonOK.Attributes["onclick"] = value;
                ButtonOKTop.Attributes["onclick"] = value;
            }
        }
        public string goBackwardScript
        {
            set
            {
                ButtonCancel.Attributes["onclick"] = value;
                ButtonCancelTop.Attributes["onclick"] = value;
            }
        }

        /// <summary>
        /// ItemCreated also runs when items are rebuilt on postback, so each child list gets the
        /// mode before its own events run; items with one control or fewer are skipped.
        /// </summary>
        protected void RepeaterRuntimeVariableLists_ItemCreated(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.Controls.Count > 1)
            {
                ((RuntimeVariableValueList)e.Item.Controls[1]).mode = mode;
            }
        }

    }
    /// <summary>
    /// Groups variables that share one value; the first list entry is the leader, so
    /// GetGroupLeadingVar throws on an empty list.
    /// </summary>
    internal class LPVarCopyGroup
    {
        public List<LPVariable> lpVariableList;
        public LPVariable GetGroupLeadingVar()
        {
            return lpVariableList[0];
        }
    }
}
