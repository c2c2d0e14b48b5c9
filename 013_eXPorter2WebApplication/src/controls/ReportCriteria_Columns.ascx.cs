/*
 * Mirrors the report column list held in CReportColumnsManager.Columns into a client-side script
 * object and reads the user's edits back. MyDataBind registers a startup script that clears the
 * client list, adds each column with its exclude and deletable flags, sets the grouping flag and
 * displays the list. OnPreRender passes it the client IDs of the list box and the hidden field. On
 * postback, OnPostBack rebuilds the order and exclude flags from that hidden field, removes
 * criteria for dropped columns and fills in grouping. Apply writes the list into the shared
 * dtAllColumns rows and unselects rows no longer present, and GetDataForPreview does the same fill
 * on a copy.
 */
using System;
using System.Text;
using System.Collections.Generic;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2DataSets;

namespace eXPorter2WebApplication.controls
{
    public partial class ReportCriteria_Columns : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, whereas the button captions are set only
            // on the first load.
            eXPorter2Utils.ResourceHelper.AddLocalizedJavascript(this.Page, "~/controls/ReportCriteria_Columns.js");
            if (!IsPostBack)
            { Translate(); }
        }

        private void Translate()
        {
            this.coltabbtnUp.Value = Resources.WebResources.Up;
            this.coltabbtnDown.Value = Resources.WebResources.Down;
            this.coltabbtnDelete.Value = Resources.WebResources.Remove;
            // This caption comes from the control's local resources rather than WebResources, and
            // the as-cast yields null if the entry is missing or is not a string.
            this.coltabbtnExclude.Value = this.GetLocalResourceObject("ExcludeInclude") as string;
        }

        public void MyDataBind()
        {
            // The script always starts with ClearColumns and ends with DisplayColumns. With no
            // columns, only those two lines are emitted.
            StringBuilder sb = new StringBuilder("exp_rcColumns_ColumnManager.ClearColumns();\r\n");

            List<eXPorter2Logic.sql.SqlColumn> cols = eXPorter2Logic.CReportColumnsManager.Columns;

            if (cols.Count > 0)
            {
                bool groupingUsed = false;
                bool canBeDeleted;

                foreach (eXPorter2Logic.sql.SqlColumn col in cols)
                {
                    // Reset for each column. A column becomes undeletable when an advanced
                    // criterion compares against it: by its column name for computed fields, and
                    // by report item plus column otherwise.
                    canBeDeleted = true;

                    if (col.reportItemDesc == eXPorter2Logic.sql.SqlComputedField.computedFieldReportItemName)
                    {
                        if (eXPorter2Logic.ReportCriteriaManager.AreThereCriteriasComparingToCF(col.columnDesc, eXPorter2Logic.ReportCriteria_AdvManager.Criterias))
                        { canBeDeleted = false; }
                    }
                    else
                    {
                        if (eXPorter2Logic.ReportCriteriaManager.AreThereCriteriasComparingToField(col.reportItemDesc, col.columnDesc, eXPorter2Logic.ReportCriteria_AdvManager.Criterias))
                        { canBeDeleted = false; }
                    }

                    // The display name is escaped because it sits inside single quotes. For
                    // example, a column named Total of type 3 that is not excluded and is
                    // deletable gives AddColumn('Total', 3, 0, true).
                    sb.Append(String.Format("exp_rcColumns_ColumnManager.AddColumn('{0}', {1}, {2}, {3});\r\n",
                        Common.EscapeValueForJavascript(col.displayName),
                        (int)col.columnType,
                        (col.exclude ? "1" : "0"),
                        canBeDeleted ? "true" : "false"));

                    // One column with any group function is enough to set the flag, which is
                    // written only when at least one column exists.
                    if (col.groupFunction != null) { groupingUsed = true; }
                }

                sb.Append(String.Format("exp_rcColumns_ColumnManager.isGroupingUsed = {0};\r\n", groupingUsed ? "true" : "false"));
            }

            sb.Append("exp_rcColumns_ColumnManager.DisplayColumns();\r\n");

            // Registered under the fixed key EXP_init with type string, so a second registration
            // with the same key and type in the same request is ignored by ScriptManager.
            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_init", sb.ToString(), true);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Emitted on every render under its own key, so the client manager knows which
            // elements hold the list box and the posted sequence.
            string str =
                "exp_rcColumns_ColumnManager.ListBoxColumns_Id = '" + this.ListBoxColumns.ClientID + "';\r\n" +
                "exp_rcColumns_ColumnManager.HiddenFieldSequence_Id = '" + this.HiddenFieldSequence.ClientID + "';\r\n";

            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_Columns_clientIDs", str, true);

            base.OnPreRender(e);
        }

        public void OnPostBack()
        {
            GetColumnsFromJS();
        }

        private void GetColumnsFromJS()
        {
            // When the stored list is null or empty, nothing changes, even if the hidden field
            // holds values.
            List<eXPorter2Logic.sql.SqlColumn> oldCols = eXPorter2Logic.CReportColumnsManager.Columns;

            if (oldCols != null && oldCols.Count > 0)
            {
                string[] sep = { "\n" };
                // The hidden field alternates a display-name line and an exclude-flag line. CRLF
                // is normalised to LF and empty lines are dropped, so "Name\n0\nTotal\n1" yields
                // Name included and Total excluded.
                string[] colsWithExcludeOption = HiddenFieldSequence.Value.Replace("\r\n", "\n").Split(sep, StringSplitOptions.RemoveEmptyEntries);
                List<eXPorter2Logic.sql.SqlColumn> newCols = new List<eXPorter2Logic.sql.SqlColumn>();                

                for (int i = 0; i < colsWithExcludeOption.Length; i += 2)
                {
                    string newColDisplayName = colsWithExcludeOption[i];
                    bool exclude = (colsWithExcludeOption[i + 1]) == "1";

                    // Matches by display name, and the first match wins. Names absent from the old
                    // list are skipped, the new order follows the hidden field, and the existing
                    // SqlColumn objects are reused with their exclude flag changed in place.
                    foreach (eXPorter2Logic.sql.SqlColumn oldCol in oldCols)
                    {
                        if (oldCol.displayName == newColDisplayName)
                        {
                            oldCol.exclude = exclude;
                            newCols.Add(oldCol);
                            break;
                        }
                    }
                }

                //
                // deleting criteria:
                //
                foreach (eXPorter2Logic.sql.SqlColumn oldCol in oldCols)
                {
                    // Any old column not found in newCols has its advanced criteria removed, which
                    // keeps the criteria in step with the kept columns.
                    if (newCols.IndexOf(oldCol) < 0)
                    { ReportCriteria_CriteriaAdv.RemoveColumnCriterias(oldCol.reportItemDesc, oldCol.columnDesc); }
                }

                //
                // grouping pre-assignment
                //
                {
                    // Clears grouping on excluded columns and stops at the first column that still
                    // has a group function. Excluded columns after that point are cleared by the
                    // second loop instead.
                    bool groupingUsed = false;
                    foreach (eXPorter2Logic.sql.SqlColumn col in newCols)
                    {
                        if (col.exclude)
                        {
                            col.groupFunction = null;
                            col.groupOrder = null;
                        }
                        if (col.groupFunction != null)
                        {
                            groupingUsed = true;
                            break;
                        }
                    }

                    // When grouping is in use, each included column without a function gets Group
                    // with order 2147483647 (int.MaxValue), and excluded columns always end with
                    // null function and order. For example, A(Sum), B(none) and C(excluded) become
                    // A(Sum), B(Group, 2147483647) and C(null).
                    foreach (eXPorter2Logic.sql.SqlColumn col in newCols)
                    {
                        if (groupingUsed && col.groupFunction == null && col.exclude == false)
                        {
                            col.groupFunction = EColumnFunction.Group;
                            col.groupOrder = 2147483647;
                        }
                        else if (col.exclude)
                        {
                            col.groupFunction = null;
                            col.groupOrder = null;
                        }
                    }

                    // Replaces the stored list, so columns dropped on the client are gone from
                    // here on.
                    eXPorter2Logic.CReportColumnsManager.Columns = newCols;
                }
            }
        }

        public void Apply()
        {
            // The previously selected rows are captured before any FillColumnRow call, so they
            // reflect the selection as it stood before this apply.
            string CriteriaSelectedColumns_Filter = String.Format("{0}=1", eXPorter2Logic.CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName);
            dsViewReport.ViewReportItemColumnRow[] rowsSelectedCols = (dsViewReport.ViewReportItemColumnRow[])eXPorter2Logic.CReportColumnsManager.reportColumns.dtAllColumns.Select(CriteriaSelectedColumns_Filter);
            List<dsViewReport.ViewReportItemColumnRow> rowsToSelect = new List<dsViewReport.ViewReportItemColumnRow>();

            if (eXPorter2Logic.CReportColumnsManager.Columns != null)
            {
                dsViewReport.ViewReportItemColumnDataTable dtColumns = eXPorter2Logic.CReportColumnsManager.reportColumns.dtAllColumns;

                // n starts at 0 and is shared by reference across every FillColumnRow call, in
                // list order.
                int n = 0;
                foreach (eXPorter2Logic.sql.SqlColumn col in eXPorter2Logic.CReportColumnsManager.Columns)
                {
                    dsViewReport.ViewReportItemColumnRow rowToSelect = eXPorter2Logic.CReportColumns.GetColumn(col.reportItemDesc, col.columnDesc, dtColumns);
                    eXPorter2Logic.CReportColumnsManager.FillColumnRow(rowToSelect, col, ref n);
                    rowsToSelect.Add(rowToSelect);
                }
            }

            //
            // Unchecking the unselected columns
            //
            foreach (dsViewReport.ViewReportItemColumnRow rowSelected in rowsSelectedCols)
            {
                // A row that was selected before but matches no current column is passed to
                // EPDesignerCtrl.UnselectColumn. Matched rows keep what FillColumnRow wrote.
                if (rowsToSelect.IndexOf(rowSelected) < 0)  //  Column to unselect
                { EPDesignerCtrl.UnselectColumn(rowSelected); }
            }
        }

        public static dsViewReport.ViewReportItemColumnDataTable GetDataForPreview()
        {
            // Works on a DataTable.Copy of dtAllColumns, so the shared table is untouched. Every
            // row is first unselected, and then the current columns are filled as in Apply, so a
            // null list returns all rows unselected.
            dsViewReport.ViewReportItemColumnDataTable dtColumns = (dsViewReport.ViewReportItemColumnDataTable)(eXPorter2Logic.CReportColumnsManager.reportColumns.dtAllColumns).Copy();

            foreach (dsViewReport.ViewReportItemColumnRow rowToSelect in dtColumns)
            { rowToSelect.IsSelected = false; }

            int n;
            if (eXPorter2Logic.CReportColumnsManager.Columns != null)
            {
                n = 0;
                foreach (eXPorter2Logic.sql.SqlColumn col in eXPorter2Logic.CReportColumnsManager.Columns)
                {
                    dsViewReport.ViewReportItemColumnRow rowToSelect = eXPorter2Logic.CReportColumns.GetColumn(col.reportItemDesc, col.columnDesc, dtColumns);
                    eXPorter2Logic.CReportColumnsManager.FillColumnRow(rowToSelect, col, ref n);
                }
            }

            return dtColumns;
        }

    }
}
