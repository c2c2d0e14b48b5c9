/*
 * Shows the report's criteria list, read from ReportCriteria_AdvManager.Criterias, in a checkbox
 * grid and lets the user reorder or remove rows, or go to another page to edit or add one. The
 * grid pulls its rows through the GetData delegate, so every rebind rebuilds the table from the
 * current criteria list. The Up, Down and Remove handlers change that list in place, then restore
 * the checkbox selection and rebind. Edit and Add need the host page to be a CriteriaPanel,
 * because they build their redirect addresses from its Parameters. OnPreRender hands the grid and
 * button client IDs to client script and asks it to enable or disable Edit and Remove.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2Common;
using System.Text;
using Resources;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    public partial class ReportCriteria_CriteriaBasic : eControl
    {
        /// <summary>
        /// Callback run by LinkButtonAdvView_Click; while it is null the link does nothing.
        /// </summary>
        public delegate void SetAdvViewDelegate();
        public SetAdvViewDelegate setAdvViewDelegate;

        protected override void OnInit(EventArgs e)
        {
            // Button captions and grid headers are set on every request, before the base
            // initialization runs.
            Translate();
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid calls GetData whenever it binds, so its rows always come from the current
            // criteria list and are not cached.
            GridViewCriterias.GetDataTableDelegate = new SortGridView.DGetDataTable(GetData);
        }

        private void Translate()
        {
            ButtonUp.Text = WebResources.Up;
            ButtonDown.Text = WebResources.Down;
            ButtonEdit.Text = WebResources.Edit;
            ButtonAdd.Text = WebResources.Add;
            ButtonRemove.Text = WebResources.Remove;

            // Only headers 1 to 5 are set from the control's local resources; column 0 keeps the
            // header from its markup.
            GridViewCriterias.Columns[1].HeaderText = GetLocalResourceObject("AndOr") as string;
            GridViewCriterias.Columns[2].HeaderText = GetLocalResourceObject("TableName") as string;
            GridViewCriterias.Columns[3].HeaderText = GetLocalResourceObject("ColumnName") as string;
            GridViewCriterias.Columns[4].HeaderText = GetLocalResourceObject("Operation") as string;
            GridViewCriterias.Columns[5].HeaderText = GetLocalResourceObject("Criteria") as string;
        }

        private void MyDataBind()
        {
            MyDataBind(null);
        }

        /// <summary>
        /// The delegate is set here as well, so the grid has a data source even if this public
        /// method runs before Page_Load; a null selectedIndex leaves the current checkbox selection
        /// as it is.
        /// </summary>
        public void MyDataBind(int? selectedIndex)
        {
            GridViewCriterias.GetDataTableDelegate = new SortGridView.DGetDataTable(GetData);
            if (selectedIndex != null)
            {
                SelectedIndex = selectedIndex;
            }
            GridViewCriterias.MyDataBind();
        }

        /// <summary>
        /// Builds one row per criterion, in list order, so a row's position matches the criterion's
        /// index in Criterias; the Up, Down, Edit and Remove handlers rely on that when they treat
        /// selected values as indexes.
        /// </summary>
        public DataTable GetData()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("AndOr");
            dataTable.Columns.Add("TableDescription");
            dataTable.Columns.Add("ColumnDescription");
            dataTable.Columns.Add("Operation");
            dataTable.Columns.Add("Criteria");

            bool first = true;
            foreach (var c in ReportCriteria_AdvManager.Criterias)
            {
                var row = dataTable.NewRow();

                // The first row's AndOr cell stays empty because no criterion comes before it. For
                // continuations and, or, and the rows show "", "OR", "AND". Any value other than
                // and is shown as OR.
                if (!first)
                {
                    row["AndOr"] = (c.continuation == EContinuation.and) ? "AND" : "OR";
                }
                row["TableDescription"] = c.field.reportItemDesc;
                row["ColumnDescription"] = c.field.columnDesc;
                row["Operation"] = CEnumToString.ECriteriaTypeToName(c.criteriaType);
                row["Criteria"] = c.ValueToString();

                dataTable.Rows.Add(row);
                first = false;
            }

            return dataTable;
        }

        public void OnPostBack()
        {
        }

        /// <summary>
        /// Any exception from the callback is shown as an alert attached to the clicked link
        /// instead of failing the request.
        /// </summary>
        protected void LinkButtonAdvView_Click(object sender, EventArgs e)
        {
            try
            {
                if (setAdvViewDelegate != null)
                {
                    setAdvViewDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        #region SelectedIndex --------------------------------------------------------

        /// <summary>
        /// Returns an index only when exactly one row is checked; no rows or several rows give
        /// null. Setting null is ignored and does not clear the selection.
        /// </summary>
        public int? SelectedIndex
        {
            get
            {
                var indexes = GetSelectedIndexes();
                if (indexes.Count == 1)
                {
                    return indexes[0];
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    SetSelectedIndexes(new List<int>() { value.Value });
                }
            }
        }

        /// <summary>
        /// Selected values that do not parse as integers are dropped, and a null from the grid
        /// gives an empty list, so callers never get null.
        /// </summary>
        private List<int> GetSelectedIndexes()
        {
            var vals = GridViewCriterias.GetSelectedValuesFromCurrentPage();
            if (vals != null)
            {
                var indexes = new List<int>(vals.Count);
                int idx;
                foreach (var val in vals)
                {
                    if (Int32.TryParse(val, out idx))
                    {
                        indexes.Add(idx);
                    }
                }
                return indexes;
            }
            return new List<int>();
        }

        /// <summary>
        /// A null list clears all checkboxes; otherwise each index is sent to the grid as its
        /// string form.
        /// </summary>
        private void SetSelectedIndexes(List<int> selectedIndexes)
        {
            if (selectedIndexes != null)
            {
                var vals = new List<string>(selectedIndexes.Count);
                foreach (var idx in selectedIndexes)
                {
                    vals.Add(idx.ToString());
                }
                GridViewCriterias.SelectedValues = vals;
            }
            else
            {
                GridViewCriterias.SelectedValues = null;
            }
        }

        #endregion

        protected void ButtonUp_Click(object sender, EventArgs e)
        {
            try
            {
                var indexes = GetSelectedIndexes();
                if (indexes.Count > 0)
                {
                    var criterias = ReportCriteria_AdvManager.Criterias;
                    if (criterias.Count > 1)
                    {
                        bool swap = indexes.IndexOf(0) < 0; // if first is selected, do not swap it and the next one
                        // Selected rows at the top stay where they are until the first unselected
                        // row turns swapping on. Example with 4 rows and {0,1,3} selected: rows 0
                        // and 1 stay, 2 is unselected, and 3 swaps with 2, giving {0,1,2}. With
                        // {1,2} selected, both rows move up one place, to {0,1}.
                        for (int i = 1; i < criterias.Count; i++)
                        {
                            if (indexes.IndexOf(i) >= 0)
                            {
                                if (swap)
                                {
                                    var cTmp = criterias[i - 1];
                                    criterias[i - 1] = criterias[i];
                                    criterias[i] = cTmp;
                                    indexes[indexes.IndexOf(i)] = i - 1; // keep track of new position in the "indexes" list
                                }
                            }
                            else
                            {
                                // always swap if the operand is not selected
                                swap = true;
                            }
                        }

                        // The moved indexes are checked again before rebinding, so the checkboxes
                        // follow the criteria to their new rows.
                        SetSelectedIndexes(indexes);
                        MyDataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonDown_Click(object sender, EventArgs e)
        {
            try
            {
                var indexes = GetSelectedIndexes();
                if (indexes.Count > 0)
                {
                    var criterias = ReportCriteria_AdvManager.Criterias;
                    if (criterias.Count > 1)
                    {
                        bool swap = indexes.IndexOf(criterias.Count - 1) < 0; // if last is selected, do not swap it and the previous one
                        // Mirror of ButtonUp, walking from the second-to-last row toward the top.
                        // With 3 rows and only {2} selected, the last row cannot move down and
                        // nothing changes.
                        for (int i = criterias.Count - 2; i >= 0; i--)
                        {
                            if (indexes.IndexOf(i) >= 0)
                            {
                                if (swap)
                                {
                                    var cTmp = criterias[i + 1];
                                    criterias[i + 1] = criterias[i];
                                    criterias[i] = cTmp;
                                    indexes[indexes.IndexOf(i)] = i + 1; // keep track of new position in the "indexes" list
                                }
                            }
                            else
                            {
                                // always swap if the operand is not selected
                                swap = true;
                            }
                        }

                        SetSelectedIndexes(indexes);
                        MyDataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                var indexes = GetSelectedIndexes();
                if (indexes.Count == 1)
                {
                    // Runs only when exactly one row is checked. If the page is not a
                    // CriteriaPanel, the cast throws and the catch shows it as an alert.
                    HistoryManager.Redirect(ColumnCriteria.GetRedirectAddressForEdit(((CriteriaPanel)Page).Parameters, indexes[0]));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(ColumnCriteria.GetRedirectAddressForNew(((CriteriaPanel)Page).Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                var indexes = GetSelectedIndexes();
                if (indexes.Count > 0)
                {
                    var criterias = ReportCriteria_AdvManager.Criterias;
                    // Walks from the end so that removing a row does not shift the indexes still
                    // to be checked. With 3 rows and {0,2} selected, row 2 goes first, then row 0,
                    // and only the former row 1 remains.
                    for (int i = criterias.Count - 1; i >= 0; i--)
                    {
                        if (indexes.IndexOf(i) >= 0)
                        {
                            criterias.RemoveAt(i);
                        }
                    }
                    ReportCriteria_AdvManager.Criterias = criterias;

                    // The old indexes no longer point at the same criteria after removal, so the
                    // selection is cleared.
                    SetSelectedIndexes(null);
                    MyDataBind();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // set variables and run some client javascript
            var strScript = new StringBuilder();
            // Gives the client-side manager the client IDs of the grid and of the Edit and Remove
            // buttons.
            strScript.Append("exp_rcCriteriasBasic_ColumnManager.GridViewCriterias_Id = '" + GridViewCriterias.ClientID + "';\r\n");
            strScript.Append("exp_rcCriteriasBasic_ColumnManager.ButtonEdit_Id = '" + ButtonEdit.ClientID + "';\r\n");
            strScript.Append("exp_rcCriteriasBasic_ColumnManager.ButtonRemove_Id = '" + ButtonRemove.ClientID + "';\r\n");
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_ReportCriteria_CriteriaBasic_startValues", strScript.ToString(), true);

            // These two calls are registered against ButtonEdit, so during a partial postback
            // ScriptManager emits them only when the UpdatePanel holding that button is refreshed.
            ScriptManager.RegisterStartupScript(ButtonEdit, typeof(string), "EXP_edit", "exp_rcCriteriasBasic_ColumnManager.ToggleEditButton();\r\n", true);

            ScriptManager.RegisterStartupScript(ButtonEdit, typeof(string), "EXP_remove", "exp_rcCriteriasBasic_ColumnManager.ToggleRemoveButton();\r\n", true);

            base.OnPreRender(e);
        }
    }
}
