/*
 * Edits the ordered list of LP names related to one dashboard. The dashboard's options live in the
 * session and are found by the dashboard index in the page parameters. On first use, the working
 * list is copied from those options into view state, so Add, Remove, Up and Down change only that
 * copy across postbacks. OK writes the copy back to the session options, while Cancel discards it.
 * The drop-down offers the current user's LP list, the radio grid shows the working list through
 * GetDataTable, and every change rebinds the grid. Both OK and Cancel return to the dashboard
 * details page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class RelatedLPsCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected System.Web.UI.WebControls.Label lblSubTitle;
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label lblPrimarySchema;
        protected System.Web.UI.WebControls.Label LabelDashboardName;
        protected System.Web.UI.WebControls.Label lblLPName;
        protected eXPorter2Controls.bDropDownList ddlLPNames;
        protected System.Web.UI.WebControls.Button ButtonAdd;
        protected eXPorter2Controls.RadioGridView GridViewLPs;
        protected System.Web.UI.WebControls.Button ButtonUp;
        protected System.Web.UI.WebControls.Button ButtonDown;
        protected System.Web.UI.WebControls.Button ButtonCancel;
        protected System.Web.UI.WebControls.Button ButtonRemove;
        protected System.Web.UI.WebControls.Button ButtonOK;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters no dashboard can be found, so the user goes to the dashboard list
            // instead.
            if (this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(DashboardList.GetRedirectAddress(), true);
            }

            // Set on every load, postbacks included, because each button handler rebinds the grid
            // through this delegate.
            GridViewLPs.GetDataTableDelegate = GetDataTable;
            if (!IsPostBack)
            {
                // Headers are translated before the first bind; the grid's columns keep the text
                // afterwards.
                this.Translate();
                this.MyDataBind();
                GridViewLPs.MyDataBind();
                this.Page.SetFocus(this.ddlLPNames);
            }

        }

        private RelatedLPsParams Parameters { get { return (this.Page as RelatedLPs).Parameters; } }

        private void Translate()
        {
            // Column 1 is the LP name column; its header becomes null if the resource is missing
            // or is not a string.
            this.GridViewLPs.Columns[1].HeaderText = this.GetLocalResourceObject("lblLPNameResource1.Text") as string;
        }

        /// <summary>
        /// Loaded lazily. The first read builds the list from the session dashboard options and
        /// stores it in view state; later reads on the same or following postbacks return the
        /// stored list.
        /// </summary>
        private List<string> LPNames
        {
            get
            {
                List<string> lpnames = this.ViewState["LPNames"] as List<string>;
                if (lpnames == null)
                {
                    List<string> relatedLPs;

                    // Reads the options of the dashboard selected by dashBoardIndex; a null
                    // relatedLPs becomes an empty list below.
                    relatedLPs = eXPorter2WebApplication.DashboardDetailsCtrl.GetDashboardOptionsFromSession(this.Parameters.dashBoardIndex).relatedLPs;

                    if (relatedLPs == null)
                    {
                        lpnames = new List<string>();
                    }
                    else
                    {
                        // Copies the list so that edits leave the session options untouched until
                        // Save assigns the list back.
                        lpnames = new List<string>(relatedLPs);
                    }

                    // Stores the instance that is returned, so in-place Add, Remove and swaps made
                    // by callers persist in view state without another assignment.
                    this.LPNames = lpnames;
                }
                return lpnames;
            }
            set
            {
                this.ViewState["LPNames"] = value;
            }
        }

        private void MyDataBind()
        {


            // Falls back to the Unnamed resource text when the dashboard has no name.
            this.LabelDashboardName.Text = (Parameters.dashboardName == null) ? this.GetLocalResourceObject("Unnamed") as string : Parameters.dashboardName;

            // Lists the current user's LPs, using the LP name as both the displayed text and the
            // value.
            eXPorter2DataSets.dsViewLP.ViewLPListDataTable lps = eXPorter2DataAccess.CManagerLP.GetLPList(eXPorter2Logic.Current.user.UserName);
            this.ddlLPNames.DataSource = lps;
            this.ddlLPNames.DataTextField = lps.LPNameColumn.ColumnName;
            this.ddlLPNames.DataValueField = lps.LPNameColumn.ColumnName;
            this.ddlLPNames.DataBind();

        }


        /// <summary>
        /// Builds a fresh one-column table from the working list on each bind, so the grid order
        /// always matches the list order.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("LPName");
            DataRow row;
            foreach (string s in LPNames)
            {
                row = dt.NewRow();
                row["LPName"] = s;
                dt.Rows.Add(row);
            }
            // The Remove button is enabled only while the list has at least one name.
            bool hasRows = LPNames.Count == 0;
            this.ButtonRemove.Enabled = !hasRows;
            return dt;
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when the drop-down has no selection.
                if (this.ddlLPNames.SelectedIndex >= 0)
                {
                    string lpname = this.ddlLPNames.SelectedValue;
                    // Names are compared exactly; a name already in the list is rejected with an
                    // alert instead of being added twice.
                    if (LPNames.IndexOf(lpname) < 0)
                    {   //it s new
                        LPNames.Add(lpname);
                        this.GridViewLPs.MyDataBind();
                    }
                    else
                    {
                        string text = string.Empty;
                        object o;
                        if ((o = this.GetLocalResourceObject("LPAlreadyExist")) != null)
                        {
                            text = o.ToString();
                        }
                        // The resource text is a format string with the LP name in {0}.
                        text = string.Format(text, lpname);
                        eXPorter2WebApplication.WebUtils.Alert(text, "valueExists", this.ButtonAdd);
                    }
                }
            }
            catch (Exception ex)
            {
                eXPorter2WebApplication.WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Swaps the selected name with the one before it. For example, moving "b" up in [a, b, c]
        /// gives [b, a, c].
        /// </summary>
        protected void ButtonUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Grid row IDs are URL-encoded, so the ID is decoded before being compared with
                // the plain names in the list.
                string selectedValue = Utils.UrlDecode(this.GridViewLPs.GetSelectedRowIDValue);
                if (selectedValue != null)
                {
                    List<string> lpnames = this.LPNames;

                    // Starting at 1 means the first name has no predecessor and stays put; a name
                    // not found also leaves the list unchanged.
                    for (int i = 1; i < lpnames.Count; i++)
                    {
                        if (lpnames[i] == selectedValue)
                        {
                            string other = lpnames[i - 1];
                            lpnames[i - 1] = selectedValue;
                            lpnames[i] = other;
                            break;
                        }
                    }
                    // Selects the moved row during the rebind so it stays highlighted, then clears
                    // the value so later binds do not force it.
                    this.GridViewLPs.SelectedRowIDValue = Utils.UrlEncode(selectedValue);
                    this.GridViewLPs.MyDataBind();
                    this.GridViewLPs.SelectedRowIDValue = null;
                }
            }
            catch (Exception ex)
            {
                eXPorter2WebApplication.WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Swaps the selected name with the one after it. For example, moving "b" down in [a, b, c]
        /// gives [a, c, b].
        /// </summary>
        protected void ButtonDown_Click(object sender, EventArgs e)
        {
            try
            {
                string selectedValue = Utils.UrlDecode(this.GridViewLPs.GetSelectedRowIDValue);
                if (selectedValue != null)
                {
                    List<string> lpnames = this.LPNames;

                    // Stopping before the last index means the last name has no successor and
                    // stays put.
                    for (int i = 0; i < lpnames.Count - 1; i++)
                    {
                        if (lpnames[i] == selectedValue)
                        {
                            string other = lpnames[i + 1];
                            lpnames[i + 1] = selectedValue;
                            lpnames[i] = other;
                            break;
                        }
                    }
                    this.GridViewLPs.SelectedRowIDValue = Utils.UrlEncode(selectedValue);
                    this.GridViewLPs.MyDataBind();
                    this.GridViewLPs.SelectedRowIDValue = null;
                }
            }
            catch (Exception ex)
            {
                eXPorter2WebApplication.WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string selectedValue = Utils.UrlDecode(this.GridViewLPs.GetSelectedRowIDValue);
                if (selectedValue != null)
                {
                    // List.Remove takes out only the first matching entry.
                    this.LPNames.Remove(selectedValue);
                    this.GridViewLPs.MyDataBind();
                }
            }
            catch (Exception ex)
            {
                eXPorter2WebApplication.WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        private void Save()
        {

            // Assigns the working list instance itself to the session options; this is the only
            // place edits reach the session.
            eXPorter2WebApplication.DashboardDetailsCtrl.GetDashboardOptionsFromSession(this.Parameters.dashBoardIndex).relatedLPs = this.LPNames;
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Save();
                this.GoBack();
            }
            catch (Exception ex)
            {
                eXPorter2WebApplication.WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                eXPorter2WebApplication.WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Reports a cancel-style navigation to the history manager, then redirects to the
        /// dashboard details page built from the same parameters.
        /// </summary>
        private void GoBack()
        {
            WebLogic.HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(DashboardDetails.GetRedirectAddress(this.Parameters));
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o;
            if ((o = this.GetLocalResourceObject("MenuTitle")) != null)
            {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
