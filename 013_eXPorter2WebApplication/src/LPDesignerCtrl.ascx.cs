/*
 * Runs the LP designer screen. It lists the steps held in the shared static LPManager.LPLines in a
 * checkbox grid, lets the user add, remove and reorder them, and routes links from the page menu
 * and the icon menu to other pages through HistoryManager. Page_Load sets the grid's data delegate
 * and the menu delegates on every request, but binds only on the first load. Each editing handler
 * changes LPManager state and then calls MyDataBind, which rebuilds the grid, the button states
 * and both menus. The selection survives reorders as zero-based step indexes, converted to and
 * from the grid's string values, while the step numbers shown to the user are the index plus one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2Logic.lp;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public partial class LPDesignerCtrl : eXPorter2Controls.eControl
    {
        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without page parameters the control cannot work, so the user is sent to the EP
            // designer for their default dictionary.
            if (Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            // The grid pulls its rows through this delegate, so it is set on every request,
            // postbacks included; event handlers run after Page_Load and may rebind the grid.
            ChkGridViewSteps.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTable);

            // Menu delegates are assigned on each request, not only the first, so that menu clicks
            // raised on a postback find a handler.
            SetMenuDelegates();

            // On postbacks the grid and buttons are not rebound here; only the handlers that
            // change steps call MyDataBind.
            if (!IsPostBack)
            {
                Translate();
                MyDataBind();
            }
        }

        /// <summary>
        /// CommandArgument carries the zero-based step index of the clicked row. Any command other
        /// than EditStep or OpenEP is ignored.
        /// </summary>
        protected void GridViewSteps_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "EditStep")
            {
                int stepIndex = int.Parse(e.CommandArgument.ToString());
                ActualEditStep(stepIndex);
            }
            else if (e.CommandName == "OpenEP")
            {
                int stepIndex = int.Parse(e.CommandArgument.ToString());
                ActualOpenEP(stepIndex);
            }
        }

        /// <summary>
        /// Works in two passes from the last step to the first. The first pass asks CanRemoveAt for
        /// each selected step. If any selected step is referred to by another step, nothing at all
        /// is removed and the blocked steps are reported; otherwise the second pass removes every
        /// selected step.
        /// </summary>
        protected void ButtonRemove_Click(object sender, EventArgs e)  //Remove
        {
            try
            {
                List<int> selectedIndexes = GetSelectedIndexes();
                if (selectedIndexes.Count > 0)
                {
                    int stepsCount = LPManager.LPLines.Count;
                    List<string> stepsWhichRefereToRemovedSteps = new List<string>();
                    for (int i = stepsCount - 1; i >= 0; i--)
                    {
                        if (selectedIndexes.IndexOf(i) >= 0)
                        {
                            bool can = LPManager.LPLines.CanRemoveAt(i);
                            if (!can)
                            {
                                // The index is stored one-based, as the user sees it.
                                stepsWhichRefereToRemovedSteps.Add((i + 1).ToString());
                            }
                        }
                    }
                    if (stepsWhichRefereToRemovedSteps.Count > 0)
                    {
                        // The loop collected the numbers from highest to lowest; reversing them
                        // lists them in ascending order, e.g. blocked indexes 4 and 1 are
                        // collected as "5", "2" and shown as 2 then 5.
                        stepsWhichRefereToRemovedSteps.Reverse();
                        string msg = string.Format("The following steps are being referred to by other steps, and so cannot be removed: {0}", Utils.ListToStringForDisplay(stepsWhichRefereToRemovedSteps));
                        WebUtils.Alert(msg, "EXP_CantDeleteSteps", sender as WebControl);
                    }
                    else
                    {
                        // Removing from the highest index down keeps the lower selected indexes
                        // pointing at the right steps; removing index 1 first would shift the old
                        // index 4 to 3.
                        for (int i = stepsCount - 1; i >= 0; i--)
                        {
                            if (selectedIndexes.IndexOf(i) >= 0)
                            {
                                LPManager.LPLines.RemoveAt(i);
                                // LPManager is told the index of each removed step right after its
                                // removal.
                                LPManager.OnStepRemoved(i);
                            }
                        }
                        // The old indexes no longer match the rows after removal, so the selection
                        // is cleared.
                        SetSelectedIndexes(null);
                        MyDataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as WebControl);
            }
        }

        protected void ButtonAdd_Click(object sender, EventArgs e) //Add
        {
            try
            {
                HistoryManager.Redirect(AddLPStep.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as WebControl);
            }
        }

        protected void ButtonUp_Click(object sender, EventArgs e)  //Up
        {
            try
            {
                List<int> selectedIndexes = GetSelectedIndexes();
                if (selectedIndexes.Count == 0)
                {
                    WebUtils.Alert("Select at least one step", "NoStepsSelected", sender as WebControl);
                    return;
                }

                // MoveUp returns null only when there are fewer than two steps; the grid is then
                // left as it is.
                selectedIndexes = MoveUp(selectedIndexes);
                if (selectedIndexes != null)
                {
                    // The moved indexes are selected again so the same steps stay checked at their
                    // new positions.
                    SetSelectedIndexes(selectedIndexes);
                    MyDataBind();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as WebControl);
            }
        }

        /// <summary>
        /// Repeats the single-step move up to ten times. Each pass moves every selected step that
        /// has room by one place, so a selection that reaches the top stops there while later
        /// passes still move the other selected steps.
        /// </summary>
        protected void ButtonUp10_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> selectedIndexes = GetSelectedIndexes();
                if (selectedIndexes.Count == 0)
                {
                    WebUtils.Alert("Select at least one step", "NoStepsSelected", sender as WebControl);
                    return;
                }

                for (int i = 0; i < 10; i++)
                {
                    selectedIndexes = MoveUp(selectedIndexes);
                    // Null means fewer than two steps, which the first pass already reveals, so
                    // the loop stops at once.
                    if (selectedIndexes == null)
                    {
                        break;
                    }
                }
                if (selectedIndexes != null)
                {
                    SetSelectedIndexes(selectedIndexes);
                    MyDataBind();
                }

            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as WebControl);
            }
        }

        protected void ButtonDown_Click(object sender, EventArgs e)  //Down
        {
            try
            {
                List<int> selectedIndexes = GetSelectedIndexes();
                if (selectedIndexes.Count == 0)
                {
                    WebUtils.Alert("Select at least one step", "NoStepsSelected", sender as WebControl);
                    return;
                }

                selectedIndexes = MoveDown(selectedIndexes);
                if (selectedIndexes != null)
                {
                    SetSelectedIndexes(selectedIndexes);
                    MyDataBind();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as WebControl);
            }
        }

        /// <summary>
        /// Mirror of ButtonUp10_Click: up to ten single-step moves towards the end of the list.
        /// </summary>
        protected void ButtonDown10_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> selectedIndexes = GetSelectedIndexes();
                if (selectedIndexes.Count == 0)
                {
                    WebUtils.Alert("Select at least one step", "NoStepsSelected", sender as WebControl);
                    return;
                }

                for (int i = 0; i < 10; i++)
                {
                    selectedIndexes = MoveDown(selectedIndexes);
                    if (selectedIndexes == null)
                    {
                        break;
                    }
                }
                if (selectedIndexes != null)
                {
                    SetSelectedIndexes(selectedIndexes);
                    MyDataBind();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as WebControl);
            }
        }

        #endregion

        #region Privates

        /// <summary>
        /// Reads the parameters of the hosting page, so the control relies on being placed on an
        /// LPDesigner page.
        /// </summary>
        LPDesignerParams Parameters { get { return (this.Page as LPDesigner).Parameters; } }

        private void Translate()
        {
            // Header texts are set by column position, so moving grid columns in the markup must
            // be matched here.
            ChkGridViewSteps.Columns[1].HeaderText = (GetLocalResourceObject("Step")) as string;
            ChkGridViewSteps.Columns[2].HeaderText = (GetLocalResourceObject("StepName")) as string;
            this.ButtonUp.Text = Resources.WebResources.Up;
            this.ButtonDown.Text = Resources.WebResources.Down;
            this.ButtonAdd.Text = Resources.WebResources.Add;
        }

        /// <summary>
        /// Builds one row per step, where StepIndex is the zero-based position, plus its name, its
        /// type, whether it is an EP step and its branching text. With no steps it returns null,
        /// which MyDataBind treats as empty.
        /// </summary>
        private DataTable GetDataTable()
        {
            LPLineSet lineSet = LPManager.LPLines;
            if (lineSet.Count > 0)
            {
                DataTable table = new DataTable();
                table.Columns.Add("StepIndex", typeof(int));
                table.Columns.Add("LPLineName");
                table.Columns.Add("LPLineType");
                table.Columns.Add("IsEP", typeof(bool));
                table.Columns.Add("Branching");
                for (int i = 0; i < lineSet.Count; i++)
                {
                    LPLine line = lineSet.GetLine(i);
                    DataRow row = table.NewRow();
                    row["StepIndex"] = i;
                    row["LPLineName"] = line.LPLineName;
                    row["LPLineType"] = line.LPLineType;
                    // True for LPLineEP steps and for any type derived from it.
                    row["IsEP"] = (line is LPLineEP);
                    row["Branching"] = GenBranchingText(line);
                    table.Rows.Add(row);
                }
                return table;
            }
            return null;
        }

        /// <summary>
        /// Builds one sentence for each branch target that is set, joined by single spaces and
        /// numbered one-based. For example, a success target at index 2 and a no-data target at
        /// index 4 give "On success go to 3. On no data go to 5." With no targets the result is an
        /// empty string.
        /// </summary>
        private string GenBranchingText(LPLine line)
        {
            string res = "";
            if (line.onSuccessGoTo != null)
            {
                res = string.Format("On success go to {0}.", line.onSuccessGoTo.LPLineIndex + 1);
            }
            if (line.onFailureGoTo != null)
            {
                if (res.Length > 0) res += " ";
                res += string.Format("On failure go to {0}.", line.onFailureGoTo.LPLineIndex + 1);
            }
            if (line.onNoDataGoTo != null)
            {
                if (res.Length > 0) res += " ";
                res += string.Format("On no data go to {0}.", line.onNoDataGoTo.LPLineIndex + 1);
            }
            
            return res;
        }

        private void MyDataBind()
        {
            DataTable dt = GetDataTable();
            // Empty covers both a null table and a table with no rows.
            bool empty = dt == null || dt.Rows.Count == 0;
            // With no steps the move buttons are disabled and Remove is hidden; Add stays
            // available.
            ButtonUp.Enabled = !empty;
            ButtonUp10.Enabled = !empty;
            ButtonDown.Enabled = !empty;
            ButtonDown10.Enabled = !empty;
            ButtonRemove.Visible = !empty;
            ChkGridViewSteps.MyDataBind();
            BindMenu(empty);
            // The altered panel follows the IsAltered flag of the line set, which MoveUp and
            // MoveDown set.
            pnlLPIsAltered.Visible = LPManager.LPLines.IsAltered;
        }

        /// <summary>
        /// Both menus are rebound first and then, when there are no steps, given their no-steps
        /// binding on top. The scheduler link is protected on both menus when an unsaved EP step
        /// has runtime variables.
        /// </summary>
        private void BindMenu(bool empty)
        {
            MenuLPDesignerCtrl menu = (this.Page as LPDesigner).GetMenu();
            menu.MyDataBind();
            LPDesignerIconMenu1.MyDataBind();
            if (empty)
            {
                menu.MyDataBind_NoSteps();
                LPDesignerIconMenu1.MyDataBind_NoSteps();
            }
            bool p = CheckForUnsavedEPStepsWithRunVars();
            menu.ProtectScheduler(p);
            LPDesignerIconMenu1.ProtectScheduler(p);
        }

        /// <summary>
        /// Returns true as soon as it finds an EP step with no idLPLine for which LPVariableManager
        /// reports at least one variable. A null or empty line set, non-EP steps and steps that
        /// have an idLPLine give false.
        /// </summary>
        public static bool CheckForUnsavedEPStepsWithRunVars()
        {
            if (LPManager.LPLines != null && LPManager.LPLines.Count > 0)
            {
                for (int i = 0; i < LPManager.LPLines.Count; i++)
                {
                    LPLineEP line = LPManager.LPLines.GetLine(i) as LPLineEP;
                    if (line != null && !line.idLPLine.HasValue)
                    {
                        LPVariableSet rtVars = LPVariableManager.GetEPVariables(line);
                        if (rtVars != null && rtVars.list != null && rtVars.list.Count > 0) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only the page menu is checked for null; the icon menu is always wired, and only its
        /// seven links. The New link of both menus is mapped to the close handler, so New clears
        /// the current LP and reopens an empty designer.
        /// </summary>
        private void SetMenuDelegates()
        {
            MenuLPDesignerCtrl menu = (this.Page as LPDesigner).GetMenu();
            if (menu != null)
            {
                menu.linkNewDelegate = OnLinkCloseClick;
                menu.linkOpenDelegate = OnLinkOpenClick;
                menu.linkSaveAsDelegate = OnLinkSaveAsClick;
                menu.linkDeleteDelegate = OnLinkDeleteClick;
                menu.linkDesignerDelegate = OnLinkDesignerClick;
                menu.linkCloseDelegate = OnLinkCloseClick;
                menu.linkFileManagerDelegate = OnLinkFileManagerClick;
                menu.linkPropertiesDelegate = OnLinkPropertiesClick;
                menu.linkRunDelegate = OnLinkRunClick;
                menu.linkRuntimeVariablesDelegate = OnLinkRuntimeVariablesClick;
                menu.linkPredefinedVariablesDelegate = OnLinkPredefinedVariablesClick;
                menu.linkSchedulerDelegate = OnLinkSchedulerClick;
                menu.linkMaintainProcessesDelegate = OnLinkMaintainProcessesClick;
                menu.linkMaintainSchedulesDelegate = OnLinkMaintainSchedulesClick;
                menu.linkSaveDelegate = OnLinkSaveClick;
            }
            LPDesignerIconMenu1.linkDesignerDelegate = OnLinkDesignerClick;
            LPDesignerIconMenu1.linkNewDelegate = OnLinkCloseClick;
            LPDesignerIconMenu1.linkOpenDelegate = OnLinkOpenClick;
            LPDesignerIconMenu1.linkPropertiesDelegate = OnLinkPropertiesClick;
            LPDesignerIconMenu1.linkRunDelegate = OnLinkRunClick;
            LPDesignerIconMenu1.linkSaveDelegate = OnLinkSaveClick;
            LPDesignerIconMenu1.linkSchedulerDelegate = OnLinkSchedulerClick;
        }

        private void OnLinkCloseClick()
        {
            // The shared LP state is cleared before redirecting, so the designer reloads without
            // steps.
            OnCloseLP();
            HistoryManager.Redirect(LPDesigner.GetRedirectAddress());
        }

        private void OnLinkFileManagerClick()
        {
            HistoryManager.Redirect(eXPorter2WebApplication.LPFileManagement.GetRedirectAddress(Parameters));
        }

        private void OnLinkOpenClick()
        {
            HistoryManager.Redirect(OpenLP.GetRedirectAddress(Parameters));
        }

        /// <summary>
        /// An LP with no name yet goes to Save As instead. Otherwise it is saved under its current
        /// name, passed as both the old and new name. An Error result shows the error text, and a
        /// NoModificationAllowed result shows the localized message, or an empty one when that
        /// resource is missing. Any other result reopens the LP by name and redirects to the
        /// designer opened on it.
        /// </summary>
        private void OnLinkSaveClick()
        {
            if (string.IsNullOrEmpty(DesignerParamsManager.lpName))
            {
                OnLinkSaveAsClick();
                return;
            }

            MyError e;
            ELPSaveResult result = SaveLPCtrl.Save(DesignerParamsManager.lpName, DesignerParamsManager.lpName, out e);
            if (result == ELPSaveResult.Error)
            {
                string msg = string.Format(Resources.WebResources.SavingLPError, e.Print());
                WebUtils.Alert(msg, "errorSaving", this);
            }
            else if (result == ELPSaveResult.NoModificationAllowed)
            {
                string msg = string.Empty;
                object msgResource = GetLocalResourceObject("NoModificationAllowed");
                if (msgResource != null) msg = msgResource.ToString();
                WebUtils.Alert(msg, "errorSaving", this);
            }
            else
            {

                try
                {
                    OpenLPCtrl.ActualOpenLP(DesignerParamsManager.lpName);
                    HistoryManager.Redirect(LPDesigner.GetRedirectAddressForOpeningLP(DesignerParamsManager.lpName));
                }
                catch (Exception ex)
                {
                    WebUtils.Alert(string.Format("Error opening LP: {0}", ex.Message), "errorOpeningLP", this);
                }
            }

        }

        private void OnLinkSaveAsClick()
        {
            HistoryManager.Redirect(SaveLP.GetRedirectAddress(Parameters));
        }

        private void OnLinkDeleteClick()
        {
            // Deletion is refused while any dashboard uses the LP, and the message lists those
            // dashboards.
            string lpUsed = CheckLPUsage(DesignerParamsManager.lpName);
            if (lpUsed != null)
            {
                string msg = string.Format(Resources.WebResources.DeletionAborted, lpUsed);
                WebUtils.Alert(msg, "lpUsed", this);
                return;
            }
            MyError e = LPManager.DeleteLP(DesignerParamsManager.lpName, Current.user.UserName);
            if (e != null)
            {
                string msg = string.Empty;
                object msgResource = GetLocalResourceObject("DetelingLPError");
                if (msgResource != null) msg = msgResource.ToString();
                // The localized text is used as a format string with the error message as its
                // argument.
                msg = string.Format(msg, e.Msg);
                WebUtils.Alert(msg, "errorDeleting", this);
            }
            else
            {
                // After a successful delete the shared LP state is cleared before the designer is
                // reopened.
                ClearAll();
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }
        }

        /// <summary>
        /// Returns null when no dashboard depends on the LP; otherwise a heading naming the LP
        /// followed by one line per dashboard, each starting with a CR LF.
        /// </summary>
        private static string CheckLPUsage(string lpName)
        {
            dsDependency.DEP_LP_DashDataTable deps = LPManager.GetLPUsage(lpName);
            if (deps.Count == 0) return null;
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(string.Format("LP '{0}' is used by the following Dashboards:", lpName));
                foreach (dsDependency.DEP_LP_DashRow row in deps)
                {
                    sb.Append(string.Format("\r\n{0}", row.DashboardName));
                }
                return sb.ToString();
            }
        }

        private void OnLinkPropertiesClick()
        {
            HistoryManager.Redirect(SaveLP.GetRedirectAddressForProperties(Parameters));
        }

        private void OnLinkDesignerClick()
        {
            // The LP is cleared before going to the EP designer for the current dictionary.
            OnCloseLP();
            HistoryManager.Redirect(EPDesigner.GetRedirectAddress(DesignerParamsManager.dictName));
        }

        private void OnLinkRunClick()
        {
            string redirectAddress = RunningLP.GetRedirectAddress(Parameters);
            // Run goes first to the runtime variables page and hands it the running-LP address
            // built just above.
            HistoryManager.Redirect(RuntimeVariables.GetRedirectAddress_Run(Parameters, redirectAddress));
        }

        public void OnLinkSchedulerClick()
        {
            HistoryManager.Redirect(eXPorter2WebApplication.LPScheduler.GetRedirectAddress(Parameters));
        }

        private void OnLinkRuntimeVariablesClick()
        {
            HistoryManager.Redirect(RuntimeVariables.GetRedirectAddress_Edit(Parameters));
        }

        private void OnLinkPredefinedVariablesClick()
        {
            // The index returned by PrepareForRedirect is carried in the address of the predefined
            // variables page.
            int index = PredefinedVariables.PrepareForRedirect();
            HistoryManager.Redirect(eXPorter2WebApplication.PredefinedVariables.GetRedirectAddress(Parameters, index));
        }

        private void OnLinkMaintainProcessesClick()
        {
            HistoryManager.Redirect(ProcessList.GetRedirectAddress(Parameters));
        }

        private void OnLinkMaintainSchedulesClick()
        {
            HistoryManager.Redirect(MaintainSchedules.GetRedirectAddress(Parameters));
        }

        #region Browse Steps Grid

        private void ActualEditStep(int stepIndex)
        {
            HistoryManager.Redirect(EditLPStep.GetRedirectAddress(Parameters, stepIndex));
        }

        /// <summary>
        /// Acts only when the step at the index is an EP step; other steps are ignored. The EP and
        /// dictionary names are read before OnCloseLP clears the shared LP state, and then that EP
        /// is opened.
        /// </summary>
        private void ActualOpenEP(int stepIndex)
        {
            LPLineSet lines = LPManager.LPLines;
            if (lines.Count > 0)
            {
                LPLineEP line = lines.GetLine(stepIndex) as LPLineEP;
                if (line != null)
                {
                    string epName = line.epName;
                    string dictName = line.dictName;
                    OnCloseLP();
                    OpenEPCtrl.ActualOpenEP(epName, dictName);
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads only the checked rows of the grid's current page. Values that do not parse as
        /// integers are skipped, and when the grid returns null the result is an empty list.
        /// </summary>
        private List<int> GetSelectedIndexes()
        {
            List<string> selectedValues = ChkGridViewSteps.GetSelectedValuesFromCurrentPage();
            if (selectedValues != null)
            {
                List<int> selectedIndexes = new List<int>(selectedValues.Count);
                int val;
                foreach (string v in selectedValues)
                {
                    if (int.TryParse(v, out val))
                    {
                        selectedIndexes.Add(val);
                    }
                }
                return selectedIndexes;
            }
            else return new List<int>();
        }

        /// <summary>
        /// A null list clears the grid's selection; otherwise each index is stored as its decimal
        /// string.
        /// </summary>
        private void SetSelectedIndexes(List<int> selectedIndexes)
        {
            if (selectedIndexes != null)
            {
                List<string> sv = new List<string>(selectedIndexes.Count);
                foreach (int i in selectedIndexes)
                {
                    sv.Add(i.ToString());
                }
                ChkGridViewSteps.SelectedValues = sv;
            }
            else
            {
                ChkGridViewSteps.SelectedValues = null;
            }
        }

        /// <summary>
        /// Moves each selected step up one place, changing the given list in place and returning
        /// it. A selected step swaps with the step above only after an unselected step has been
        /// seen above it, so a selected block touching the top stays put while selected blocks
        /// lower down move as a unit. Example with four steps and selection {0,2,3}: index 0 is
        /// selected so nothing moves yet, the unselected index 1 enables moves, 2 swaps to 1 and 3
        /// swaps to 2, giving {0,1,2}. Returns null for an empty selection or fewer than two steps.
        /// </summary>
        private List<int> MoveUp(List<int> selectedIndexes)
        {
            if (selectedIndexes != null && selectedIndexes.Count > 0)
            {
                LPLineSet lines = LPManager.LPLines;
                if (lines.Count > 1)
                {
                    bool selectedAbove = (selectedIndexes.IndexOf(0) < 0);
                    for (int i = 1; i < lines.Count; i++)
                    {
                        if (selectedIndexes.IndexOf(i) >= 0)
                        {
                            if (selectedAbove)
                            {
                                LPLine line = lines.GetLine(i - 1);
                                lines.SetLine(i - 1, lines.GetLine(i));
                                lines.SetLine(i, line);
                                // LPManager is told the index the step had before the swap, and
                                // the line set is marked altered.
                                LPManager.OnMoveStepUp(i);
                                lines.IsAltered = true;
                                // The selected entry is rewritten to the step's new index so that
                                // the returned list matches the new order.
                                selectedIndexes[selectedIndexes.IndexOf(i)] = i - 1;
                            }
                        }
                        else
                        {
                            selectedAbove = true;
                        }
                    };
                    return selectedIndexes;
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of MoveUp, walking from the second-last step back to the first. Example with four
        /// steps and selection {1,3}: index 3 is last so it stays, the unselected index 2 enables
        /// moves, and 1 swaps to 2, giving {2,3}. Returns null for an empty selection or fewer than
        /// two steps.
        /// </summary>
        private List<int> MoveDown(List<int> selectedIndexes)
        {
            if (selectedIndexes != null && selectedIndexes.Count > 0)
            {
                LPLineSet lines = LPManager.LPLines;
                if (lines.Count > 1)
                {
                    bool selectedBelow = (selectedIndexes.IndexOf(lines.Count - 1) < 0);
                    for (int i = lines.Count - 2; i >= 0; i--)
                    {
                        if (selectedIndexes.IndexOf(i) >= 0)
                        {
                            if (selectedBelow)
                            {
                                LPLine line = lines.GetLine(i + 1);
                                lines.SetLine(i + 1, lines.GetLine(i));
                                lines.SetLine(i, line);
                                LPManager.OnMoveStepDown(i);
                                lines.IsAltered = true;
                                selectedIndexes[selectedIndexes.IndexOf(i)] = i + 1;
                            }
                        }
                        else
                        {
                            selectedBelow = true;
                        }
                    };
                    return selectedIndexes;
                }
            }
            return null;
        }


        #endregion

        #region Privates

        public static void OnCloseLP()
        {
            ClearAll();
        }

        public static void ClearAll()
        {
            // Clears the static LP state shared by the designer pages, which ends the current LP
            // edit.
            LPManager.Clear();
        }

        #endregion

        #region Titles

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string res = string.Empty;
            object msgResource = GetLocalResourceObject("MenuTitle");
            if (msgResource != null) res = msgResource.ToString();
            return res;
        }

        /// <summary>
        /// Returns the raw resource object, which is null when PageTitle is missing.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
