/*
 * Extends ArrowGridView with a leading radio-button column for choosing one row. Init inserts the
 * template column. RowCreated writes a radio input for each data row and makes a click anywhere on
 * the row check it. RowDataBound adds the row's value and checks the selected row, and Load copies
 * the posted choice into ViewState as SelectedRowIDValue.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2Controls
{
    public class RadioGridView : ArrowGridView
    {
        readonly string radioID = "RadioButtonMarkup";
        readonly string defGroupName = "RadioButtonGroup";
        /// <summary>
        /// Splits the radio markup after "&lt;input" and before the closing "/&gt;" so that a value
        /// and an optional checked attribute can be inserted.
        /// </summary>
        Regex regex = new Regex("(?<first><input) (?<second>type=.+?)/>", RegexOptions.Singleline | RegexOptions.Compiled);

        public RadioGridView()
        {
            // In design mode no handlers are attached.
            if(designMode) { return; }

            this.RowCreated += new GridViewRowEventHandler(RadioGridView_RowCreated);
            this.RowDataBound += new GridViewRowEventHandler(RadioGridView_RowDataBound);
            this.Init += new EventHandler(RadioGridView_Init);

            this.Load += new EventHandler(RadioGridView_Load);
        }

        void RadioGridView_Load(object sender, EventArgs e)
        {
            if(this.Page.IsPostBack)
            {
                // The posted value is read on every postback; an empty post keeps the
                // stored selection.
                if(this.SelectedRowIDValue != null || !string.IsNullOrEmpty(HttpContext.Current.Request.Form[this.groupName]))
                {
                    // The posted value wins; when nothing is posted, the stored value is written
                    // back unchanged.
                    string val = GetSelectedRowIDValue;
                    if(val != null)
                    {
                        this.SelectedRowIDValue = val;
                    }
                }
            }
        }

        void RadioGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Actually set input's value here for each row.
            // Notice that GridView.Rows don't count paging.
            if(e.Row.DataItemIndex >= 0)
            {
                Literal radio = (Literal)e.Row.FindControl(radioID);
                Match m = regex.Match(radio.Text);
                if(m.Success)
                {
                    string val;

                    // Without IDFieldName the value is the index across all pages. Otherwise the
                    // field is read through DataBinder.Eval, so any item with that property or
                    // column works.
                    if(this.IDFieldName == null)
                    {
                        val = e.Row.DataItemIndex.ToString();
                    }
                    else
                    {
                        val = DataBinder.Eval(e.Row.DataItem, this.IDFieldName).ToString();
                    }

                    // The encoded text is what the browser posts back as the value, so
                    // SelectedRowIDValue holds the encoded form and this comparison uses it too.
                    string encodedVal = HttpUtility.UrlEncode(val);

                    bool isChecked = false;
                    if(this.SelectedRowIDValue == null)
                    {
                        // With no selection yet, the first row of the current page is checked.
                        isChecked = (e.Row.RowIndex == 0);
                    }
                    else
                    {
                        isChecked = (SelectedRowIDValue == encodedVal);
                    }

                    // Example: <input type="radio" name="RadioButtonGroup" id="RowSelector3" />
                    // with value 7 becomes <input value="7" type="radio" name="RadioButtonGroup"
                    // id="RowSelector3"  checked="checked"/>.
                    radio.Text = string.Format(@"{0} value=""{1}"" {2} {3}/>", m.Groups["first"].Value, encodedVal, m.Groups["second"].Value, isChecked ? "checked=\"checked\"" : string.Empty);
                }
            }
        }

        private void RadioGridView_Init(object sender, EventArgs e)
        {
            // The radio column is always added; no property hides it.
            TemplateField cb = new TemplateField();
            cb.ItemTemplate = new MyGridViewTemplate(ListItemType.Item, this.radioID);
            cb.HeaderTemplate = new MyGridViewTemplate(ListItemType.Header, this.radioID);
            if(this.RadioColumnCssClass != null)
            {
                cb.HeaderStyle.CssClass = this.RadioColumnCssClass;
                cb.ItemStyle.CssClass = this.RadioColumnCssClass;
            }

            this.Columns.Insert(0, cb);
        }

        protected void RadioGridView_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Generate id for <input type="radio" /> here
            if(e.Row.RowType == DataControlRowType.DataRow)
            {
                // this id is for input onclick's use.
                string id = string.Format(@"RowSelector{0}", e.Row.DataItemIndex);

                // All radios share the group name, so the browser keeps only one checked and posts
                // it under that name.
                Literal radio = (Literal)e.Row.FindControl(radioID);
                radio.Text = string.Format(@"<input type=""radio"" name=""{0}"" id=""{1}"" />", HttpUtility.UrlEncode(this.groupName), id);

                // Clicking anywhere in the row checks its radio through the RowSelector ID.
                e.Row.Attributes[@"onclick"] = string.Format(@"document.getElementById('{0}').checked = true;", id);
            }
            else
            {
                // Non-data rows get no radio, and the literal may be missing there.
                Literal radio = (Literal)e.Row.FindControl(radioID);
                if (radio != null)
                    radio.Text = string.Empty;
            }
        }

        /// <summary>
        /// Reads the current post first and falls back to the stored value, so it also works before
        /// Load has copied the post.
        /// </summary>
        public string GetSelectedRowIDValue
        {
            get
            {
                string val = HttpContext.Current.Request.Form[this.groupName];
                if(val == null || val == string.Empty)
                {
                    return this.SelectedRowIDValue;
                }
                return val;
            }
        }

        public string SelectedRowIDValue
        {
            get { return this.ViewState["SelectedRowIDValue"] as string; }
            set { this.ViewState["SelectedRowIDValue"] = value; }
        }

        public string IDFieldName 
        { 
            get { return this.ViewState["idFieldName"] as string; } 
            set { this.ViewState["idFieldName"] = value; } 
        } 

        public string RadioColumnCssClass 
        { 
            get { return this.ViewState["RadioColumnCssClass"] as string; } 
            set { this.ViewState["RadioColumnCssClass"] = value; } 
        }

        /// <summary>
        /// This is the radio group's form field name. It defaults to RadioButtonGroup, so two grids
        /// on one page share a group unless one of them sets its own.
        /// </summary>
        public string groupName
        {
            get
            {
                string val = this.ViewState["groupName"] as string;
                if(val != null)
                {
                    return val;
                }
                return this.defGroupName;
            }
            set { this.ViewState["groupName"] = value; }
        }
    }
}
