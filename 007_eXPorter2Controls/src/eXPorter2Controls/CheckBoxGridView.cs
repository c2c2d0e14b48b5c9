/*
 * Extends ArrowGridView with a leading checkbox column whose selection is kept in ViewState across
 * postbacks. Init inserts the template column and registers the client script. RowCreated writes
 * each row's checkbox markup, and on the header row records which data indexes the page covers.
 * RowDataBound adds each row's value and preloads rows flagged as checked in the data. Load reads
 * the posted boxes back through GatherData, and PreRender marks selected rows as checked, adds the
 * optional count display and starts the client listener. Sorting or paging clears the selection
 * unless RememberStateAfterSortAndPage is set.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;

namespace eXPorter2Controls
{
    public class CheckBoxGridView : ArrowGridView
    {
        /// <summary>
        /// This is the ID of the Literal that MyGridViewTemplate adds to each cell of the checkbox
        /// column, and every lookup of the checkbox markup uses it.
        /// </summary>
        readonly string checkboxID = "CheckBoxButtonMarkup"; 
        /// <summary>
        /// Splits freshly created markup right after "&lt;input" so that RowDataBound can insert a
        /// value attribute before "type=".
        /// </summary>
        Regex regex = new Regex("(?<first><input) (?<second>type=.+?>)",
               RegexOptions.Singleline | RegexOptions.Compiled);
        /// <summary>
        /// Matches markup that already has a value and captures it, so PreRender can insert
        /// checked="checked" between "&lt;input" and the value.
        /// </summary>
        Regex prerenderRegex = new Regex("(?<first><input).+?value=\"(?<value>.+?)\" (?<second>type=.+?>)", RegexOptions.Singleline | RegexOptions.Compiled);
        /// <summary>
        /// Pulls out only the value attribute, used to learn the IDs of rows that were shown but
        /// not posted as checked.
        /// </summary>
        Regex valueRegex = new Regex("value=\"(?<value>.+?)\"", RegexOptions.Singleline | RegexOptions.Compiled);

        public CheckBoxGridView()
        {
            // In design mode no handlers are attached, so the grid renders without checkbox
            // behaviour.
            if(designMode) { return; }

            this.RowDataBound += new GridViewRowEventHandler(CheckBoxGridView_RowDataBound);
            this.RowCreated += new GridViewRowEventHandler(CheckBoxGridView_RowCreated);
            this.Init += new EventHandler(this.CheckBoxGridView_Init);
            this.Load += new EventHandler(CheckBoxGridView_Load);
            this.PreRender += new EventHandler(CheckBoxGridView_PreRender);
            this.Sorted += new EventHandler(CheckBoxGridView_Sorted);
            this.PageIndexChanged += new EventHandler(CheckBoxGridView_PageIndexChanged);
        }

        void CheckBoxGridView_PageIndexChanged(object sender, EventArgs e)
        {
            // Postback events run after Load, so this discards what GatherData has just collected
            // as well as any picks from earlier pages.
            if (!this.RememberStateAfterSortAndPage) {
                SelectedIDs = null;
            }
        }

        void CheckBoxGridView_Sorted(object sender, EventArgs e)
        {
            if (!this.RememberStateAfterSortAndPage) {
                SelectedIDs = null;
            }
        }

        void CheckBoxGridView_Load(object sender, EventArgs e)
        {
            // Only postbacks carry checkbox values in the form; the first request has nothing to
            // read.
            if(this.Page.IsPostBack && ShowCheckboxColumn)
            {
                GatherData();
            }
        }

        /// <summary>
        /// Defaults to true when never set. Setting it to false makes GatherData do nothing, so
        /// SelectedIDs stays as stored.
        /// </summary>
        public bool CanGatherData
        {
            get
            {
                object obj = this.ViewState["CanGatherData"];

                if(obj == null)
                {
                    return true;
                }

                return (bool)obj;
            }
            set
            {
                this.ViewState["CanGatherData"] = value;
            }
        }

        public void GatherData()
        {
            if(this.CanGatherData)
            {
                List<String> notSelected = new List<String>();
                List<String> selectedIDs = GetSelectedRowIDs(notSelected);

                // When state is remembered, the page's result is merged into the stored list: IDs
                // shown unchecked are removed and newly checked ones are added. Example: with
                // [1,2,3] stored, and 3 and 4 posted checked while 2 was shown unchecked, the
                // result is [1,3,4]. IDs from other pages stay.
                if(RememberStateAfterSortAndPage && SelectedIDs != null)
                {
                    for(int i = 0; i < SelectedIDs.Count; i++)
                    {
                        if(notSelected.IndexOf(SelectedIDs[i]) >= 0)
                        {
                            SelectedIDs.RemoveAt(i);
                            // Steps back so that the element shifted into slot i by RemoveAt is
                            // also checked.
                            i--;
                        }
                    }
                    
                    foreach(string id in selectedIDs)
                    {
                        if(SelectedIDs.IndexOf(id) < 0)
                        {
                            SelectedIDs.Add(id);
                        }
                    }
                }
                else
                {
                    // Without remembering, only the current page's checked IDs are kept and any
                    // earlier list is replaced.
                    SelectedIDs = selectedIDs;
                }
            }
        }

        /// <summary>
        /// Lives in ViewState, where null means nothing is selected. GatherData and RowDataBound
        /// change the list in place.
        /// </summary>
        List<String> SelectedIDs
        {
            get
            {
                return this.ViewState["SelectedIDs"] as List<String>;
            }
            set
            {
                this.ViewState["SelectedIDs"] = value;
            }
        }

        protected void CheckBoxGridView_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if(this.ShowCheckboxColumn)
            {
                // Page bounds are computed on the header row so that GetSelectedRowIDs can use
                // them on the next postback.
                if(e.Row.RowType == DataControlRowType.Header)
                {
                    GridView source = (GridView)sender;

                    // Without a data source the earlier bounds in ViewState are kept unchanged.
                    if(source.DataSource != null)
                    {
                        int rowsCount;
                        if(source.DataSource is System.Data.DataView)
                        {
                            rowsCount = ((System.Data.DataView)source.DataSource).Count;
                        }
                        else if(source.DataSource is System.Data.DataRow[])
                        {
                            rowsCount = ((System.Data.DataRow[])source.DataSource).Length;
                        }
                        else if(source.DataSource is System.Data.DataTable)
                        {
                            rowsCount = ((System.Data.DataTable)source.DataSource).Rows.Count;
                        }
                        else if(source.DataSource is System.Collections.IList)
                        {
                            rowsCount = ((System.Collections.IList)source.DataSource).Count;
                        }
                        else
                        {
                            // Any other source type throws, because its row count cannot be read.
                            throw new Exception("Not a supported DataSource.");
                        }
                        
                        // Every page but the last is full, and the last page holds the rest.
                        // Example: with 25 rows, PageSize 10 and PageIndex 2 of 3 pages, this
                        // gives 25 - 20 = 5 items starting at index 20.
                        int itemsCount = 
                           (this.PageIndex + 1 < this.PageCount) ? 
                            this.PageSize :
                            rowsCount - (this.PageIndex * this.PageSize);

                        this.ItemsCount = itemsCount;
                        this.FirstItemIndex = this.PageIndex * this.PageSize;                      
                    }

                    Literal checkbox = (Literal)e.Row.FindControl(this.checkboxID);
                    // The header checkbox calls the client Check function with the grid's
                    // ClientID.
                    checkbox.Text = string.Format(@"<input type=""checkbox"" id=""RowChecker_{0}"" onclick=""Check('{1}', this)"" name=""RowChecker_{0}"" />", ClientID, ClientID);
                }
                else if(e.Row.RowType == DataControlRowType.DataRow)
                {
                    Literal checkbox = (Literal)e.Row.FindControl(this.checkboxID);
                    // Row checkbox names carry DataItemIndex, the index across all pages, which is
                    // what GetSelectedRowIDs looks up in the form.
                    checkbox.Text = string.Format(@"<input type=""checkbox"" id=""RowChecker_{0}_{1}"" onclick=""CheckChild('{2}', this, {3}, true)"" name=""RowChecker_{0}_{1}"" />", 
                        ClientID, e.Row.DataItemIndex, GetAreaControlClientID(), e.Row.RowIndex);
                }
                else
                {
                    // Footer and other rows get no checkbox, and the literal may be missing there.
                    Literal checkbox = (Literal)e.Row.FindControl(this.checkboxID);
                    if (checkbox != null)
                        checkbox.Text = string.Empty;
                }
            }
        }

        void CheckBoxGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Actually set input's value here for each row.
            // Notice that GridView.Rows don't count paging.
            if(e.Row.DataItemIndex >= 0 && this.ShowCheckboxColumn)
            {
                Literal checkbox = (Literal)e.Row.FindControl(checkboxID);
                // Matches only the unvalued markup that RowCreated wrote.
                Match m = regex.Match(checkbox.Text);
                if(m.Success)
                {
                    // The value is the IDFieldName column of a DataRowView item, or the data index
                    // when no IDFieldName is set. It is HTML-encoded in the attribute and decoded
                    // again when read back.
                    string val = (IDFieldName == null) ?
                        e.Row.DataItemIndex.ToString() :
                        ((System.Data.DataRowView)e.Row.DataItem)[IDFieldName].ToString();
                    checkbox.Text = string.Format(@"{0} value=""{1}"" {2}", m.Groups["first"].Value, HttpUtility.HtmlEncode(val), m.Groups["second"].Value);

                    // Rows flagged in the data are added to the selection without duplicates, even
                    // if the user never clicked them. A row is flagged when the field text is "1"
                    // or "true" in any case, or when IsChecked is set.
                    if(this.CheckedFieldName != null)
                    {
                        String check;
                        if(e.Row.DataItem is System.Data.DataRowView)
                        {
                            check = ((System.Data.DataRowView)e.Row.DataItem)[CheckedFieldName].ToString().ToLower();
                        }
                        else if(e.Row.DataItem is System.Data.DataRow)
                        {
                            check = ((System.Data.DataRow)e.Row.DataItem)[CheckedFieldName].ToString().ToLower();
                        }
                        else if(e.Row.DataItem is ICheckBoxGridViewItem)
                        {
                            check = ((ICheckBoxGridViewItem)e.Row.DataItem).IsChecked ? "1" : "0";
                        }
                        else
                        {
                            throw new Exception("Not supported DataSource.");
                        }

                        if(check == "1" || check == "true")
                        {
                            if(this.SelectedIDs == null)
                            {
                                this.SelectedIDs = new List<string>();
                            }
                            if(this.SelectedIDs.IndexOf(val) < 0)
                            {
                                this.SelectedIDs.Add(val);
                            }
                        }
                    }
                }
            }
        }

        void CheckBoxGridView_PreRender(object sender, EventArgs e)
        {
            if(this.ShowCheckboxColumn)
            {
                List<String> selectedIDs;
                if(this.SelectedIDs != null)
                {
                    selectedIDs = this.SelectedIDs;
                }
                else
                {
                    selectedIDs = new List<String>();
                }

                // Rows holds only the current page, so i is the row's position on that page.
                for(int i = 0; i < this.Rows.Count; i++)
                {
                    Literal checkbox = this.GetCheckboxByRownum(i);
                    string cb = checkbox.Text;
                    Match m = prerenderRegex.Match(cb);

                    if(m.Success)
                    {
                        string val = m.Groups["value"].ToString();

                        // The selection holds decoded IDs while the attribute holds encoded ones,
                        // so the value is decoded before the lookup.
                        string chk = (selectedIDs.IndexOf(HttpUtility.HtmlDecode(val)) >= 0) ? " checked=\"checked\"" : string.Empty;
                        checkbox.Text = m.Groups["first"].ToString() + chk + " value=\"" + val + "\" " + m.Groups["second"].ToString();
                    }
                }

                String selectedItemsCountLabelClientID = null;
                if(this.ShowSelectedItemsCount)
                {
                    // The format is split at {0}. Text before it goes in a label, the count goes
                    // in a span the script can find by ID, and any text after it goes in a second
                    // label. Example: the default format gives "Selected items count: " followed
                    // by the count span.
                    String[] parts = this.ShowSelectedItemsCountFormat.Split(new string[] { @"{0}" }, StringSplitOptions.RemoveEmptyEntries);
                    if(parts.Length > 0)
                    {
                        Label label1 = new Label();
                        label1.Text = parts[0];
                        label1.CssClass = ShowSelectedItemsCountCssClass;

                        // These controls are added during PreRender of each request in which the
                        // count is shown.
                        this.Controls.Add(label1);

                        selectedItemsCountLabelClientID = GetAreaControlClientID() + "LabelCount";

                        Literal lt = new Literal();
                        lt.Text = string.Format(@"<span class=""{0}"" id=""{1}"">{2}</span>",
                            ShowSelectedItemsCountCssClass, selectedItemsCountLabelClientID, (SelectedIDs != null)? SelectedIDs.Count.ToString() : "0");
                        this.Controls.Add(lt);

                        if(parts.Length > 1)
                        {
                            Label label2 = new Label();
                            label2.Text = parts[1];
                            label2.CssClass = ShowSelectedItemsCountCssClass;
                            this.Controls.Add(label2);
                        }
                    }
                }

                // Passes the span's ID as a quoted JavaScript string, or the bare literal null
                // when no count is shown.
                String countLabelClientIDVal = (this.ShowSelectedItemsCount && selectedItemsCountLabelClientID != null) ? 
                                @"'" + selectedItemsCountLabelClientID + "'" : "null";
                ScriptManager.RegisterStartupScript(this, typeof(string), ClientID,
                   string.Format("AttachListener('{0}', {1});\r\n", 
                   GetAreaControlClientID(),
                   countLabelClientIDVal),
                   true);
            }
        }

        private void CheckBoxGridView_Init(object sender, EventArgs e)
        {
            if(this.ShowCheckboxColumn)
            {
                // The client functions the markup calls (Check, CheckChild, AttachListener) come
                // from this embedded script.
                this.Page.ClientScript.RegisterClientScriptResource(typeof(CheckBoxGridView), "eXPorter2Controls.checkboxgridview.js");

                TemplateField cb = new TemplateField();
                cb.ItemTemplate = new MyGridViewTemplate(ListItemType.Item, this.checkboxID);
                cb.HeaderTemplate = new MyGridViewTemplate(ListItemType.Header, this.checkboxID);
                cb.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
                if(this.CheckBoxColumnCssClass != null)
                {
                    cb.HeaderStyle.CssClass = this.CheckBoxColumnCssClass;
                    cb.ItemStyle.CssClass = this.CheckBoxColumnCssClass;
                }

                // The column is inserted first, which GetCheckboxByRownum relies on when it reads
                // Cells[0].Controls[0].
                this.Columns.Insert(0, cb);
            }
        }

        /// <summary>
        /// Index of the first data item on the page last bound; ItemsCount holds how many items
        /// that page has. Both are null until a header row is created with a data source.
        /// </summary>
        int? FirstItemIndex
        {
            get
            {
                object obj = this.ViewState["FirstItemIndex"];
                if(obj != null)
                {
                    return (int)obj;
                }
                return null;
            }
            set
            {
                this.ViewState["FirstItemIndex"] = value;
            }
        }

        int? ItemsCount
        {
            get
            {
                object obj = this.ViewState["ItemsCount"];
                if(obj != null)
                {
                    return (int)obj;
                }
                return null;
            }
            set
            {
                this.ViewState["ItemsCount"] = value;
            }
        }

        private string FixValue(string value)
        {
            // Normalizes line breaks to CRLF without doubling them: "a\nb" and "a\r\nb" both end
            // up as "a\r\nb".
            value = value.Replace("\r\n", "\n");
            value = value.Replace("\n", "\r\n");
            return value;
        }

        private List<String> GetSelectedRowIDs(List<String> notSelected)
        {
            List<string> list = new List<string>();

            // With no saved bounds, an empty list is returned.
            if(this.ItemsCount != null && this.FirstItemIndex != null)
            {
                int counter = 0;
                // i walks the page's data indexes and counter walks the matching row positions.
                // Example: FirstItemIndex 20 and ItemsCount 5 read RowChecker_{ClientID}_20 to _24
                // from rows 0 to 4.
                for(int i = this.FirstItemIndex.Value; i < this.ItemsCount.Value + this.FirstItemIndex.Value; i++)
                {
                    String val;
                    val = HttpContext.Current.Request.Form[string.Format(@"RowChecker_{0}_{1}", ClientID, i)];

                    // Browsers post only checked boxes, so an empty value means the row was shown
                    // unchecked; its ID is then taken from the row's markup.
                    if(!string.IsNullOrEmpty(val))
                    {
                        val = this.FixValue(val);
                        list.Add(val);
                    }
                    else if(notSelected != null)
                    {
                        Match m = valueRegex.Match(this.GetCheckboxByRownum(counter).Text);
                        if(m.Success)
                        {
                            val = HttpUtility.HtmlDecode(m.Groups["value"].ToString());
                            notSelected.Add(val);
                        }
                    }
                    counter++;
                }
            }

            return list;
        }

        private Literal GetCheckboxByRownum(int rownum)
        {
            // For rows or cells that do not exist this returns an empty literal instead of null,
            // so callers can read Text directly and their regex matches simply fail.
            if(this.Rows != null && this.Rows.Count > rownum)
            {
                GridViewRow row = this.Rows[rownum];

                if(row.Cells.Count > 0 && row.Cells[0].Controls.Count > 0)
                {
                    Literal checkbox = (Literal)row.Cells[0].Controls[0];
                    return checkbox;
                }
            }

            Literal lit = new Literal();
            lit.Text = string.Empty;

            return lit;
        }

        // Public methods

        public List<String> GetSelectedValuesFromCurrentPage()
        {
            // Reads only the current post and ignores the stored list; passing null skips
            // collecting unchecked IDs.
            return GetSelectedRowIDs(null);
        }

        /// <summary>
        /// Gives direct access to the stored list, and assigning it replaces what PreRender will
        /// mark as checked.
        /// </summary>
        public List<String> SelectedValues
        {
            get { return this.SelectedIDs; }
            set { this.SelectedIDs = value; }
        }

        public void ClearSelection()
        {
            SelectedIDs = null;
        }

        public string IDFieldName 
        { 
            get { return this.ViewState["idFieldName"] as string; } 
            set { this.ViewState["idFieldName"] = value; } 
        }
        
        public string CheckedFieldName 
        { 
            get { return this.ViewState["CheckedFieldName"] as string; } 
            set { this.ViewState["CheckedFieldName"] = value; } 
        }

        public string CheckBoxColumnCssClass 
        { 
            get { return this.ViewState["CheckBoxColumnCssClass"] as string; } 
            set { this.ViewState["CheckBoxColumnCssClass"] = value; } 
        }

        /// <summary>
        /// Defaults to true. The setter also shows or hides the first column, and swallows the
        /// exception thrown when no column exists yet.
        /// </summary>
        public bool ShowCheckboxColumn
        {
            get
            {
                object obj = this.ViewState["ShowCheckboxColumn"];
                return (obj == null) ? true : (bool)obj;
            }
            set
            {
                this.ViewState["ShowCheckboxColumn"] = value;             
                
                try
                {
                    this.Columns[0].Visible = value; 
                }
                catch { }
            }
        }

        public string ShowSelectedItemsCountFormat
        {
            get {
                string val = this.ViewState["ShowSelectedItemsCountFormat"] as string;
                if(val != null)
                {
                    return val;
                }
                // This default format puts the count where {0} appears.
                return "Selected items count: {0}";
            }
            set { this.ViewState["ShowSelectedItemsCountFormat"] = value; }
        }

        public string ShowSelectedItemsCountCssClass
        {
            get
            {
                string val = this.ViewState["ShowSelectedItemsCountCssClass"] as string;
                if(val != null)
                {
                    return val;
                }
                return "Label";
            }
            set { this.ViewState["ShowSelectedItemsCountCssClass"] = value; }
        }

        public bool ShowSelectedItemsCount
        {
            get
            {
                object obj = this.ViewState["ShowSelectedItemsCount"];
                return (obj == null) ? false : (bool)obj;
            }
            set
            {
                this.ViewState["ShowSelectedItemsCount"] = value;
            }
        }

        /// <summary>
        /// Defaults to false, which makes sorting and paging clear the selection.
        /// </summary>
        public bool RememberStateAfterSortAndPage
        {
            get
            {
                object obj = this.ViewState["RememberStateAfterSortAndPage"];
                if(obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set
            {
                this.ViewState["RememberStateAfterSortAndPage"] = value;                
            }
        }

        public string AreaControlID 
        { 
            get { return this.ViewState["AreaControlID"] as string; } 
            set { this.ViewState["AreaControlID"] = value; } 
        }

        /// <summary>
        /// Returns the ID that the client script and row onclick handlers work on. It falls back to
        /// the grid's own ClientID when AreaControlID is unset or not found.
        /// </summary>
        private string GetAreaControlClientID()
        {
            string ret = this.ClientID;
            if(AreaControlID != null)
            {
                Control ctrl = this.FindControlHelper(AreaControlID);
                if(ctrl != null)
                    ret = ctrl.ClientID;
            }
            return ret;
        }

        internal Control FindControlHelper(String id)
        {
            Control ctrl = base.FindControl(id);
            // Searches the grid's own naming scope first, then each enclosing naming container
            // outward, and stops at the first match.
            for(Control cont = this.NamingContainer; (ctrl == null) && (cont != null); cont = cont.NamingContainer)
            {
                ctrl = cont.FindControl(id);
            }
            return ctrl;
        }
    }
}
