/*
 * An editor for report sort order that runs mostly in the browser. MyDataBind splits the column
 * list from CReportColumnsManager into unsorted and sorted columns through CColumnSet. It then
 * emits script that loads both groups into the client column manager, with sorted columns in
 * sortNum order and carrying their direction. On postback, OnPostBack reads the hidden sequence
 * field that the script fills and rewrites sortDirection and sortNum on those columns. OnPreRender
 * passes the client IDs of the list boxes, the direction select and the hidden field to the
 * script.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Localizer = eXPorter2Utils.ResourceHelper;

namespace eXPorter2WebApplication.controls
{
    public class ReportCriteria_SortBy : eControl
    {
        protected HiddenField HiddenFieldSequence;
        protected Label sortablblLeftHeading;
        protected Panel pnlScrollableLeft;
        protected bListBox ListBoxColumnsAvailable;
        protected Label sortablblRightHeading;
        protected Panel pnlScrollableRight;
        protected bListBox ListBoxColumnsSelected;
        protected HtmlInputButton sortabbtnUp;
        protected HtmlInputButton sortabbtnDown;
        protected Label LabelNote1;
        protected Label sortablblSortType;
        protected HtmlSelect ddlSortDirection;
        protected Label LabelNote2;

        protected void Page_Load(object sender, EventArgs e)
        {
            Localizer.AddLocalizedJavascript(this.Page, "~/controls/ReportCriteria_SortBy.js");
            // Labels are set only on the first request, so on later postbacks the controls must
            // keep them on their own.
            if (!IsPostBack)
                Translate();
        }

        private void Translate()
        {
            sortabbtnUp.Value = Resources.WebResources.Up;
            sortabbtnDown.Value = Resources.WebResources.Down;
            // Assumes the select declares at least two options, ascending first and descending
            // second. With fewer options this line throws.
            ddlSortDirection.Items[0].Text = Resources.WebResources.Ascending;
            ddlSortDirection.Items[1].Text = Resources.WebResources.Descending;
        }

        public void MyDataBind()
        {
            // The client list is cleared before any column is added, so the script shows only what
            // this bind sends.
            StringBuilder jsScript = new StringBuilder("exp_rcSortBy_ColumnManager.ClearColumns();\r\n");

            CColumnSet columnSet = this.ColumnSet;
            if (columnSet.columnsAvailable.Count > 0)
            {
                foreach (var item in columnSet.columnsAvailable)
                {
                    jsScript.Append(string.Format("exp_rcSortBy_ColumnManager.AddColumnAvailable('{0}', {1});\r\n",
                        Common.EscapeValueForJavascript(item.displayName), (int)item.columnType));
                }
            }
            if (columnSet.columnsSelected.Count > 0)
            {
                List<SqlColumn> columns = new List<SqlColumn>(columnSet.columnsSelected);
                // Sorts a copy, so columnsSelected keeps its order. For example, sortNums 2, 0, 1
                // are emitted in the order 0, 1, 2.
                columns.Sort(CompareColumnsBySortNum);
                foreach (var item in columns)
                {
                    // sortDirection.Value cannot be null here, because CColumnSet puts only
                    // columns that have a direction into columnsSelected.
                    jsScript.Append(string.Format("exp_rcSortBy_ColumnManager.AddColumnSelected('{0}', {1}, {2});\r\n",
                        Common.EscapeValueForJavascript(item.displayName), (int)item.columnType, (item.sortDirection.Value == SortDirection.Ascending ? "EXP_ESortDir.asc" : "EXP_ESortDir.desc")));
                }
            }
            jsScript.Append("exp_rcSortBy_ColumnManager.DisplayColumns();\r\n");
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_init", jsScript.ToString(), true);

            // Only browsers reported as IE get the IE class; every other browser gets the FF
            // class.
            if (Request.Browser.IsBrowser("IE"))
            {
                pnlScrollableLeft.CssClass += " scrollable_IE";
                pnlScrollableRight.CssClass += " scrollable_IE";
            }
            else
            {
                pnlScrollableLeft.CssClass += " scrollable_FF";
                pnlScrollableRight.CssClass += " scrollable_FF";
            }
        }

        /// <summary>
        /// Throws if either column has no sortNum. GetColumnsFromJS always sets sortNum together
        /// with sortDirection.
        /// </summary>
        private int CompareColumnsBySortNum(SqlColumn a, SqlColumn b)
        {
            return a.sortNum.Value.CompareTo(b.sortNum.Value);
        }

        /// <summary>
        /// Rebuilt from the current column list on every read, so it reflects changes made by
        /// GetColumnsFromJS. A null list makes CColumnSet.Create throw.
        /// </summary>
        private CColumnSet ColumnSet
        {
            get
            {
                List<SqlColumn> columns = CReportColumnsManager.Columns;
                return CColumnSet.Create(columns);
            }
        }

        public void OnPostBack()
        {
            GetColumnsFromJS();
        }
        
        private void GetColumnsFromJS()
        {
            List<SqlColumn> columns = CReportColumnsManager.Columns;
            if (columns != null && columns.Count > 0)
            {
                // The field holds alternating lines of column name and direction code. For
                // example, "Name\n0\nDate\n1" means Name ascending, then Date descending. Empty
                // lines are dropped.
                string[] seq = HiddenFieldSequence.Value.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                int num = 0;

                // Every column's sort is cleared first, so any column missing from the sequence
                // becomes unsorted.
                foreach (SqlColumn col in columns)
                {
                    col.sortDirection = null;
                    col.sortNum = null;
                }
                // Entries must come in name/direction pairs. A final name with no code makes
                // seq[idx + 1] throw IndexOutOfRangeException.
                for (int idx = 0; idx < seq.Length; idx += 2)
                {
                    string name = seq[idx];
                    // Any code other than "0" means descending.
                    SortDirection dir = (seq[idx + 1] == "0") ? SortDirection.Ascending : SortDirection.Descending;

                    // Only the first column with a matching display name is updated. A name with
                    // no match is skipped and uses up no sort number.
                    foreach (SqlColumn col in columns)
                    {
                        if (col.displayName == name)
                        {
                            col.sortDirection = dir;
                            // num counts matched entries only, so sort numbers run 0, 1, 2 with no
                            // gaps.
                            col.sortNum = num++;
                            break;
                        }
                    }
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Unlike the MyDataBind script, this script is registered on every request, including
            // postbacks where no rebind happens.
            string scriptText = 
                "exp_rcSortBy_ColumnManager.ListBoxColumnsAvailable_Id = '" + ListBoxColumnsAvailable.ClientID + "';\r\n" +
                "exp_rcSortBy_ColumnManager.ListBoxColumnsSelected_Id = '" + ListBoxColumnsSelected.ClientID + "';\r\n" +
                "exp_rcSortBy_ColumnManager.ddlSortDirection_Id = '" + ddlSortDirection.ClientID + "';\r\n" +
                "exp_rcSortBy_ColumnManager.HiddenFieldSequence_Id = '" + HiddenFieldSequence.ClientID + "';\r\n"
            ;

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_SortBy_clientIDs", scriptText, true);
            base.OnPreRender(e);
        }

    }

    /// <summary>
    /// Splits columns by sort direction. Columns whose direction is null go to columnsAvailable and
    /// all others go to columnsSelected, and each list keeps the input order.
    /// </summary>
    internal class CColumnSet
    {
        public List<SqlColumn> columnsAvailable;
        public List<SqlColumn> columnsSelected;

        private CColumnSet(List<SqlColumn> columnsAvailable, List<SqlColumn> columnsSelected)
        {
            this.columnsAvailable = columnsAvailable;
            this.columnsSelected = columnsSelected;
        }

        /// <summary>
        /// An empty list gives two empty lists. A null list throws when it is enumerated.
        /// </summary>
        public static CColumnSet Create(List<SqlColumn> columns)
        {
            List<SqlColumn> colsAvailable = new List<SqlColumn>();
            List<SqlColumn> colsSelected = new List<SqlColumn>();

            foreach (SqlColumn col in columns)
            {
                if (col.sortDirection == null)
                {
                    colsAvailable.Add(col);
                }
                else
                {
                    colsSelected.Add(col);
                }
            }

            return new CColumnSet(colsAvailable, colsSelected);
        }
    }
}
