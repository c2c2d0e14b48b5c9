/*
 * Results step of a table-proposal flow, working on a TableProposer kept in DataStore under
 * Parameters.storeIdx. On first load it redirects away if parameters are missing, the stored
 * proposer is gone, or proposing has not run. Otherwise it gives the page a data URL and shows
 * notes about added or unachievable tables. Save reads the grid selection, marks the matching
 * proposed tables, turns the proposer into a report, and clears the proposer from the store. It
 * then stores the report under a new index and opens the summary page with it. Cancel and Back
 * only redirect; failures in the button handlers appear as alerts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Resources;
using System.Xml.Serialization;
using System.Web.UI.WebControls;
using eXPorter2Logic.tables;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2Logic;
using Table = eXPorter2Logic.tables.Table;

namespace eXPorter2WebApplication
{
    public partial class ProposeTablesResults : eXPorter2Page<ProposeTablesParams>
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without gathered parameters there is no store index, so the user is sent to the
            // designer for the current user's default dictionary.
            if (Parameters == null)
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);

            SetTitle("Suggest tables");

            if (!IsPostBack)
            {
                // The store index from the query is the only link to the proposer, so a missing
                // entry sends the user back to the designer.
                var tableProposer = DataStore<TableProposer>.GetFromStore(Parameters.storeIdx);
                if (tableProposer == null)
                {
                    Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
                    return;
                }

                // A proposer that exists but has not run its proposal has no results to show, so
                // the user goes to the proposing step first.
                if (!tableProposer.proposingDone)
                {
                    // There was never a proposing process; we must go there
                    Response.Redirect(ProposeTables.GetRedirectAddress(Parameters));
                    return;
                }

                MyDataBind();

                // focus the save button
                Page.SetFocus(ButtonSave);
            }
        }

        public static string GetRedirectAddress(ProposeTablesParams proposeTablesParams)
        {
            // The whole query string comes from the parameter object's Print, appended straight
            // after the page path.
            return
                String.Format("~/designer/ProposeTablesResults.aspx{0}",
                    proposeTablesParams.Print());
        }

        #endregion Events

        #region Methods

        private void MyDataBind()
        {
            // The address is built from the same store index, so it points at the proposer that
            // Page_Load just checked.
            lblDataUrl.Text = JsonProposeRepTablesResults.GetUrl(Parameters.storeIdx);

            var tableProposer = DataStore<TableProposer>.GetFromStore(Parameters.storeIdx);
            ShowHideNotes(tableProposer.newTables);
        }

        /// <summary>
        /// A null list hides the notes panel. If at least one table is added or not achievable, the
        /// panel stays and each label shows only for its own case. For example, one added table and
        /// none unachievable shows lblNoteDisSel alone.
        /// </summary>
        private void ShowHideNotes(List<Table> newTables)
        {
            bool someNewAdded = false;
            bool someNotFeasible = false;
            if(newTables != null)
            {
                someNewAdded = newTables.Where(p => p.added == true).Count() > 0;
                someNotFeasible = newTables.Where(p => p.isAchievable == false).Count() > 0;
            }

            if(someNewAdded == false && someNotFeasible == false)
            {
                // no note has to be shown
                pnlNotes.Visible = false;
                return;
            }else{
                // turn on the notes we have to show
                lblNoteDisDesel.Visible = someNotFeasible;
                lblNoteDisSel.Visible = someNewAdded;
            }
        }

        #endregion Methods

        #region Buttons

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(AddTablesViews.GetRedirectAddress(Parameters));
            }
            catch (System.Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(ProposeTables.GetRedirectAddress(Parameters));
            }
            catch (System.Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                var proposer = eXPorter2Utils.DataStore<TableProposer>.GetFromStore(Parameters.storeIdx);

                // get the selected ones from the grid
                bool? selected;
                Dictionary<int, bool> childsSelections;
                // FetchData returns the overall selection state and per-child selections.
                // SearchTables, called with three null arguments and true, then narrows newTables
                // to the tables the grid reports as chosen.
                this.ProposeTablesResultsGrid1.FetchData(out selected, out childsSelections);
                var filteredSelected = JsonProposeRepTablesResults.SearchTables(proposer.newTables,
                    null, null, null, true, selected, childsSelections);

                // mark those selected as such
                foreach (var tab in proposer.newTables)
                    tab.selected = filteredSelected.Contains(tab);

                // Add to the report
                var report = proposer.SetToReport();

                // Once passed to the report, the actual proposer is useless
                eXPorter2Utils.DataStore<TableProposer>.ClearStore(Parameters.storeIdx);

                // The report is properly stored and has a new index
                var reportIdx = eXPorter2Utils.DataStore<TableProposerSummary>.SetToStore(report);

                // Show the summary
                Response.Redirect(ProposeTablesSummary.GetRedirectAddress(Parameters, reportIdx));
            }
            catch (System.Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        #endregion Buttons

        #region Titles

        public override String GetMenuTitle()
        {
            // Matches the fixed title passed to SetTitle in Page_Load; change both together.
            return "Suggest tables";
        }

        #endregion Titles
    }
}
