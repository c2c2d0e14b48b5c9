/*
 * Lists dashboards filtered by name, creator and owner. When dashboard designer users exist, it
 * lets each dashboard's owner be changed through a drop-down in grid column 3. The chosen owners
 * live in a view-state dictionary keyed by dashboard name, and GatherData copies the drop-downs
 * into it before paging, sorting, searching and saving, so choices made on other grid pages
 * survive. On OK, CheckDependencyAdd finds new owners whose dashboards carry EP/dictionary or LP
 * dependencies. If there are any, a modal popup lists them and its OK posts back through
 * ButtonConfirmTrigger to save with them; otherwise the save happens directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using Resources;

namespace eXPorter2WebApplication
{
    public partial class OwnershipDashboardCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned on every request, postbacks included, so the grid can call them when paging
            // or sorting events fire.
            GridViewDash.GetDataTableDelegate = GetDataTable;
            GridViewDash.onBeforePageIndexChangeDelegate = GatherData;
            GridViewDash.onBeforeSortDelegate = GatherData;
            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(GridViewDash);
            }
        }

        private ds1.UserRow[] drDashboardDesignerUsers
        {
            get
            {
                // Cached in HttpContext.Items for a single request, so binding each grid row does
                // not query the designer users again.
                if (HttpContext.Current.Items.Contains(WebLogic.oldWCKeys.OwnershipDashUsers))
                    return HttpContext.Current.Items[WebLogic.oldWCKeys.OwnershipDashUsers] as ds1.UserRow[];
                else
                {
                    ds1.UserRow[] res = CManagerUsers.GetDashboardDesignerUsers();
                    HttpContext.Current.Items[WebLogic.oldWCKeys.OwnershipDashUsers] = res;
                    return res;
                }
            }
        }

        private Dictionary<string, string> DashboardToUser
        {
            get
            {
                // Kept in ViewState so owner choices survive postbacks and grid paging; it is
                // created and stored on first access.
                var res = ViewState["DashboardToUser"] as Dictionary<string, string>;
                if (res == null)
                {
                    res = new Dictionary<string, string>();
                    ViewState["DashboardToUser"] = res;
                }
                return res;
            }
        }

        private bool editMode
        {
            // Edit mode is the visibility of column 3, the owner drop-down column; RowDataBound,
            // GatherData and ButtonOK only touch that column when it is visible.
            get { return GridViewDash.Columns[3].Visible; }
            set { GridViewDash.Columns[3].Visible = value; }
        }

        private void MyDataBind()
        {
            // With no dashboard designers no owner can be picked, so the column is hidden; nothing
            // in this code makes it visible again.
            if (drDashboardDesignerUsers.Length == 0)
                editMode = false;

            GridViewDash.MyDataBind();

            // The empty label reflects the grid after the current filter has been applied.
            LabelEmpty.Visible = GridViewDash.IsTableEmpty;
        }

        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                // Drop-down choices are saved before rebinding, because the rebind recreates the
                // rows.
                GatherData();
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private dsViewDash.ViewDashboardDataTable GetDataTableWithoutFilter()
        {
            dsViewDash.ViewDashboardDataTable dt = CManagerDashboard.GetWholeDashboardList();
            return dt;
        }

        private dsViewDash.ViewDashboardDataTable GetDataTable()
        {
            var dt = GetDataTableWithoutFilter();

            // Each search box is split on spaces and tabs; for example "sales q1" yields two
            // separate name terms.
            var nameArr = txtDashName.Text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var creatorArr = txtCreator.Text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var ownerArr = txtOwner.Text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            var list1 = new List<string>();
            // Each term is escaped for LIKE and wrapped in % for substring matching, giving for
            // example "DashboardName LIKE '%sales%'".
            foreach (var str in nameArr)
                list1.Add(string.Format("{0} LIKE '%{1}%'", dt.DashboardNameColumn.ColumnName, Common.EscapeValueForSqlLike(str)));

            var list2 = new List<string>();
            foreach (var str in creatorArr)
                list2.Add(string.Format("{0} LIKE '%{1}%'", dt.CreatorNameColumn.ColumnName, Common.EscapeValueForSqlLike(str)));

            var list3 = new List<string>();
            foreach (var str in ownerArr)
                list3.Add(string.Format("{0} LIKE '%{1}%'", dt.OwnerColumn.ColumnName, Common.EscapeValueForSqlLike(str)));

            // Terms within one box are merged first, then the three per-box filters are merged
            // into one.
            string filter1 = Utils.MergeFilterList(list1, true);
            string filter2 = Utils.MergeFilterList(list2, true);
            string filter3 = Utils.MergeFilterList(list3, true);

            // Filtering is left to the grid through RowFilter, so the returned table is the full
            // dashboard list.
            GridViewDash.RowFilter = Utils.MergeFilterList(new List<string> { filter1, filter2, filter3 }, true);

            return dt;
        }

        protected void GridViewDash_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows have RowIndex -1 and are skipped; drop-downs exist only when
            // edit mode is on.
            if (e.Row.RowIndex >= 0 && editMode)
            {
                // get/remember the owner for the given dashboard
                dsViewDash.ViewDashboardRow rr = (dsViewDash.ViewDashboardRow)((DataRowView)e.Row.DataItem).Row;
                string owner = rr.Owner;
                // The first binding records the stored owner; later bindings reuse the remembered
                // choice, so a change survives leaving and returning to this grid page.
                if (!DashboardToUser.ContainsKey(rr.DashboardName))
                    DashboardToUser[rr.DashboardName] = owner;
                else
                    owner = DashboardToUser[rr.DashboardName];

                // defensive programming - it is possible that owner is no longer dash designer:
                // (a) modify the list of users, they may remain active or not, thus they may or may not remain dash designers
                // (b) delete users, they may have access to individual dashboards or groups of dashboards
                var usernames = new List<string>();
                // Active designers are offered, plus any designer whose name matches the stored
                // owner regardless of case, even if inactive.
                foreach (ds1.UserRow dr in drDashboardDesignerUsers)
                    if (dr.Active || dr.UserName.ToLower() == rr.Owner.ToLower())
                        usernames.Add(dr.UserName);

                // The remembered owner is added when missing, because setting SelectedValue to a
                // value not in the list makes DropDownList throw.
                if (!usernames.Contains(owner))
                    usernames.Add(owner);

                // The drop-down is expected as the second control in the template cell; the
                // as-cast yields null if it is not there.
                DropDownList ddl = e.Row.Cells[3].Controls[1] as DropDownList;
                ddl.DataSource = usernames;
                ddl.DataBind();
                ddl.SelectedValue = owner;
            }
        }

        private void GatherData()
        {
            if (editMode)
            {
                // Only rows on the current grid page are read; choices from other pages are
                // already in the dictionary.
                foreach (GridViewRow gvr in GridViewDash.Rows)
                {
                    DropDownList ddl = gvr.Cells[3].Controls[1] as DropDownList;
                    string owner = ddl.SelectedValue;
                    // Tags are stripped so the cell text matches the dashboard-name keys recorded
                    // in RowDataBound.
                    string dashName = eBoundField.StripTags(gvr.Cells[0].Text);
                    DashboardToUser[dashName] = owner;
                }
            }
        }

        private Dictionary<string, UserDashDep> CheckDependencyAdd(Dictionary<string, string> dashboardToUser)
        {
            // Changed dashboards are grouped by their new owner.
            var newOwnerToDash = new Dictionary<string, List<string>>();
            dsViewDash.ViewDashboardDataTable dt = GetDataTableWithoutFilter();
            foreach (var pair in dashboardToUser)
            {
                string dash = pair.Key;
                string newOwner = pair.Value;
                // A pair counts as changed when no row has that dashboard with that owner. For
                // example, if the dictionary holds Sales to userA while the Sales row's Owner is
                // userB, Select returns 0 rows and Sales is listed under userA. Pairs still at
                // their current owner are skipped.
                bool test = dt.Select(string.Format("{0}='{1}' AND {2}='{3}'", dt.DashboardNameColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(dash), dt.OwnerColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(newOwner))).Length == 0;
                if (test)
                {
                    if (newOwnerToDash.ContainsKey(newOwner))
                        newOwnerToDash[newOwner].Add(dash);
                    else
                        newOwnerToDash[newOwner] = new List<string> {dash};
                }
            }

            bool doCheckDependency = newOwnerToDash.Count > 0;
            if (doCheckDependency)
            {
                var td =
                    new Dictionary<string, UserDashDep>();

                foreach (var pair in newOwnerToDash)
                {
                    string newOwner = pair.Key;
                    var listDash = pair.Value;
                    // Dependencies are looked up per new owner; an owner is kept only when
                    // epDictPairs or lpNames is non-null.
                    var ud = SecurityDashUserCtrl.GetDependentEPDictPairs_U(listDash, newOwner);
                    if (ud != null)
                        if ((ud.epDictPairs != null) || (ud.lpNames != null))
                            td[newOwner] = ud;
                }
                if (td.Count > 0)
                    return td;
            }

            // Null means no changed owner has dependencies to confirm.
            return null;
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (editMode)
                {
                    GatherData();
                    // Null means nothing needs confirmation, so ownership is saved at once without
                    // dependency data.
                    var td = CheckDependencyAdd(DashboardToUser);
                    if (td == null)
                    {
                        // A non-null return is an error text; it is formatted into the resource
                        // message and the page stays put.
                        string error = CManagerOwnership.SetOwnershipDashboards(DashboardToUser, null);
                        if (error != null)
                        {
                            string str = Resources.WebResources.SavingChangesErrorFormatMessage;
                            string message = string.Format(str, error);
                            WebUtils.Alert(message, "error", ButtonOK);
                            return;
                        }
                    }
                    else
                    {
                        // The popup lists EP/dictionary pairs and LP names in separate repeaters;
                        // an owner appears in each one where its list is non-empty.
                        ModalPopupExtender1.Show();

                        var td1 = new Dictionary<string, List<EPDictPair>>();
                        var td2 = new Dictionary<string, List<string>>();
                        foreach (var pair in td)
                        {
                            string key = pair.Key;
                            UserDashDep myvalue = pair.Value;
                            if ((myvalue.epDictPairs != null) && (myvalue.epDictPairs.Count > 0))
                                td1[key] = myvalue.epDictPairs;
                            if ((myvalue.lpNames != null) && (myvalue.lpNames.Count > 0))
                                td2[key] = myvalue.lpNames;
                        }

                        if (td1.Count > 0)
                        {
                            RepeaterSecurityEP.DataSource = td1;
                            RepeaterSecurityEP.DataBind();
                        }

                        if (td2.Count > 0)
                        {
                            RepeaterSecurityLP.DataSource = td2;
                            RepeaterSecurityLP.DataBind();
                        }

                        // Returns without leaving; the save waits for the popup's OK, which posts
                        // back to ButtonConfirmTrigger_Click.
                        return;
                    }
                }
                // Reached after a successful direct save, or at once when edit mode is off.
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonConfirmTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                // Uses the dictionary that ButtonOK gathered and view state kept; dependencies are
                // recomputed so the save receives them.
                var td = CheckDependencyAdd(DashboardToUser);
                string error = CManagerOwnership.SetOwnershipDashboards(DashboardToUser, td);
                if (error != null)
                {
                    string str = string.Empty;
                    var reswbj = GetGlobalResourceObject("WebResources", "SavingChangesErrorFormatMessage");
                    if (reswbj != null)
                        str = reswbj.ToString();

                    string message = string.Format(str, error);
                    WebUtils.Alert(message, "error", ButtonConfirmTrigger);
                }
                else
                    GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        #region OnPreRender

        protected override void OnPreRender(EventArgs e)
        {
            // The popup's OK runs a client-side __doPostBack with the trigger's UniqueID, which
            // raises ButtonConfirmTrigger_Click on the server. It is set here, once control IDs
            // are final.
            ModalPopupExtender1.OnOkScript =
                string.Format("__doPostBack('{0}', '');", ButtonConfirmTrigger.UniqueID);
            base.OnPreRender(e);
        }

        #endregion

        private void GoBack()
        {
            // History is updated as for a cancel before redirecting to the main panel, on both the
            // save and the cancel paths.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(MainPanel.GetRedirectAddress());
        }

        #region public members
        /// <returns>
        /// Returns the name that should be displayed in the menu for the given page.
        /// </returns>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            var resobj = GetLocalResourceObject("MenuTitle");
            if (resobj != null)
                title = resobj.ToString();
            return title;
        }
        /// <returns>
        /// Returns the title that should be displayed for the page.
        /// </returns>

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
