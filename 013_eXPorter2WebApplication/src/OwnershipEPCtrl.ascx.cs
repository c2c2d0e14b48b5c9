using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Page for reassigning report (EP) owners, as OwnershipDictCtrl does for dictionaries. Coming
    /// from the LP ownership page (fromLpIdx), only the EPs of the LPs that changed owner are listed.
    /// </summary>
    public class OwnershipEPCtrl : eControl
    {
        protected global::System.Web.UI.WebControls.TextBox txtEPName;
        protected global::System.Web.UI.WebControls.TextBox txtCreator;
        protected global::System.Web.UI.WebControls.TextBox txtOwner;
        protected eXPorter2Controls.ArrowGridView GridViewEPs;
        protected global::System.Web.UI.WebControls.Label LabelEmpty;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Repeater RepeaterAdd;
        protected global::System.Web.UI.WebControls.Repeater RepeaterRemove;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton ButtonConfirmTrigger;

        protected void Page_Load(object sender, EventArgs e)
        {
            GridViewEPs.DataKeyNames = new string[] { "IDReport" };
            GridViewEPs.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTable);
            GridViewEPs.onBeforePageIndexChangeDelegate = new SortGridView.OnBeforePageIndexChangeDelegate(GatherData);
            GridViewEPs.onBeforeSortDelegate = new SortGridView.OnBeforeSortDelegate(GatherData);

            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(GridViewEPs);
            }
        }

        private ds1.UserRow[] drDesignerUsers
        {
            get
            {
                if (HttpContext.Current.Items.Contains(oldWCKeys.OwnershipEPUsers))
                {
                    return HttpContext.Current.Items[oldWCKeys.OwnershipEPUsers] as ds1.UserRow[];
                }
                ds1.UserRow[] users = CManagerUsers.GetDesignerUsers();
                HttpContext.Current.Items[oldWCKeys.OwnershipEPUsers] = users;
                return users;
            }
        }

        /// <summary>
        /// Report id mapped to the chosen owner, kept in view state across paging and sorting.
        /// </summary>
        private Dictionary<int, string> EPToUser
        {
            get
            {
                Dictionary<int, string> d = ViewState["EPToUser"] as Dictionary<int, string>;
                if (d == null)
                {
                    d = new Dictionary<int, string>();
                    ViewState["EPToUser"] = d;
                }
                return d;
            }
        }

        /// <summary>
        /// Column 3 holds the owner drop-down; its visibility is the edit-mode flag.
        /// </summary>
        private bool editMode
        {
            set { GridViewEPs.Columns[3].Visible = value; }
            get { return GridViewEPs.Columns[3].Visible; }
        }

        private void MyDataBind()
        {
            if (drDesignerUsers.Length == 0)
            {
                editMode = false;
            }
            GridViewEPs.MyDataBind();
            LabelEmpty.Visible = GridViewEPs.IsTableEmpty;
        }

        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                GatherData();
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// The LPs whose owner the LP ownership page changed, or null when the page was not opened
        /// from there.
        /// </summary>
        private List<string> GetLPNamesFromLP()
        {
            int fromLpIdx;
            if (!int.TryParse(WebUtils.Request("fromLpIdx"), out fromLpIdx))
                return null;
            LPsThatChangedOwner changed = DataStore<LPsThatChangedOwner>.GetFromStore(fromLpIdx);
            return changed == null ? null : changed.GetLPNames();
        }

        private dsViewReport.ViewEPListDataTable GetDataTable()
        {
            dsViewReport.ViewEPListDataTable dt = CManagerReport.GetWholeEPList();

            string[] epNameArray = txtEPName.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string[] creatorNameArray = txtCreator.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string[] ownerNameArray = txtOwner.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            List<string> filterEPName = new List<string>();
            foreach (string epName in epNameArray)
            {
                filterEPName.Add(string.Format("{0} LIKE '%{1}%'", dt.EPNameColumn.ColumnName, Common.EscapeValueForSqlLike(epName)));
            }
            List<string> filterCreatorName = new List<string>();
            foreach (string creatorName in creatorNameArray)
            {
                filterCreatorName.Add(string.Format("{0} LIKE '%{1}%'", dt.CreatorNameColumn.ColumnName, Common.EscapeValueForSqlLike(creatorName)));
            }
            List<string> filterOwnerName = new List<string>();
            foreach (string ownerName in ownerNameArray)
            {
                filterOwnerName.Add(string.Format("{0} LIKE '%{1}%'", dt.OwnerColumn.ColumnName, Common.EscapeValueForSqlLike(ownerName)));
            }

            // From the LP ownership page only the EPs of the changed LPs are shown.
            List<string> lpNames = GetLPNamesFromLP();
            string filterLP = null;
            if (lpNames != null)
            {
                List<string> ids = CManagerReport.GetEPListByLPList_own(lpNames).Select(r => r.IDReport.ToString()).Distinct().ToList();
                ids.Add("-1");
                filterLP = string.Format("{0} IN ({1})", dt.IDReportColumn.ColumnName, string.Join(",", ids.ToArray()));
            }

            GridViewEPs.RowFilter = Utils.MergeFilterList(new List<string>(new string[] {
                Utils.MergeFilterList(filterEPName, true), Utils.MergeFilterList(filterCreatorName, true),
                Utils.MergeFilterList(filterOwnerName, true), filterLP }), true);
            return dt;
        }

        protected void GridViewEPs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowIndex >= 0 && editMode)
            {
                DataRowView drv = (DataRowView)e.Row.DataItem;
                dsViewReport.ViewEPListRow dr = (dsViewReport.ViewEPListRow)drv.Row;
                string storedOwner = Convert.ToString(dr["Owner"]);
                string owner = storedOwner;
                if (!EPToUser.ContainsKey(dr.IDReport))
                {
                    EPToUser[dr.IDReport] = owner;
                }
                else
                {
                    owner = EPToUser[dr.IDReport];
                }

                List<string> ownerList = new List<string>();
                foreach (ds1.UserRow dru in drDesignerUsers)
                {
                    if (dru.Active || dru.UserName.ToLower() == storedOwner.ToLower())
                    {
                        ownerList.Add(dru.UserName);
                    }
                }
                if (!ownerList.Contains(owner))
                {
                    ownerList.Add(owner);
                }
                DropDownList ddl = (DropDownList)e.Row.Cells[3].Controls[1];
                ddl.DataSource = ownerList;
                ddl.DataBind();
                ddl.SelectedValue = owner;
            }
        }

        /// <summary>
        /// Copies the visible drop-down selections into EPToUser, keyed by the row's IDReport.
        /// </summary>
        private void GatherData()
        {
            if (editMode)
            {
                foreach (GridViewRow r in GridViewEPs.Rows)
                {
                    DropDownList ddl = (DropDownList)r.Cells[3].Controls[1];
                    EPToUser[(int)GridViewEPs.DataKeys[r.RowIndex].Value] = ddl.SelectedValue;
                }
            }
        }

        #region CheckDependency
        /// <summary>
        /// The EPs whose chosen owner differs from the stored one, with their rows.
        /// </summary>
        private List<dsViewReport.ViewEPListRow> GetChangedEPs()
        {
            dsViewReport.ViewEPListDataTable tbl = CManagerReport.GetWholeEPList();
            List<dsViewReport.ViewEPListRow> changed = new List<dsViewReport.ViewEPListRow>();
            foreach (dsViewReport.ViewEPListRow row in tbl)
            {
                if (EPToUser.ContainsKey(row.IDReport) && EPToUser[row.IDReport] != Convert.ToString(row[tbl.OwnerColumn]))
                {
                    changed.Add(row);
                }
            }
            return changed;
        }

        /// <summary>
        /// The dictionaries each new owner needs for the EPs given to them (neither assigned nor
        /// owned yet), by user; epDicts gets the same by EP name for the confirmation list.
        /// </summary>
        private Dictionary<string, List<string>> CheckDependencyAdd(List<dsViewReport.ViewEPListRow> changed, Dictionary<string, List<string>> epDicts)
        {
            Dictionary<string, List<string>> userDicts = new Dictionary<string, List<string>>();
            foreach (dsViewReport.ViewEPListRow row in changed)
            {
                string newOwner = EPToUser[row.IDReport];
                if (CManagerDicts.GetDictsAssignedToUserNameOnly(newOwner).Contains(row.DictName) ||
                    CManagerDicts.GetDictNamesOwnedByUser(newOwner).Contains(row.DictName))
                    continue;
                if (!userDicts.ContainsKey(newOwner))
                    userDicts[newOwner] = new List<string>();
                if (!userDicts[newOwner].Contains(row.DictName))
                    userDicts[newOwner].Add(row.DictName);
                epDicts[row.EPName] = new List<string>() { row.DictName };
            }
            return userDicts;
        }

        /// <summary>
        /// For each EP leaving its owner, the LPs and dashboards of that owner (owned or assigned)
        /// that use it: the old owner keeps access to the EP for them.
        /// </summary>
        private List<COwnershipEPDataItem> CheckDependencyRemove(List<dsViewReport.ViewEPListRow> changed)
        {
            List<COwnershipEPDataItem> items = new List<COwnershipEPDataItem>();
            dsViewReport.OwnEPListDataTable epLPs = CManagerReport.GetWholeEPList_own();
            dsViewLP.ViewLPListDataTable lps = CManagerLP.GetWholeLPList();
            dsViewDash.ViewDashboardDataTable dashes = CManagerDashboard.GetWholeDashboardList();
            foreach (dsViewReport.ViewEPListRow row in changed)
            {
                string oldOwner = Convert.ToString(row["Owner"]);
                if (oldOwner == string.Empty)
                    continue;
                List<string> lpsWithEP = epLPs.Where(r => r.IDReport == row.IDReport && r[epLPs.LPNameColumn] is string)
                    .Select(r => r.LPName).Distinct().ToList();
                List<string> userLPs = new List<string>(CManagerLP.GetLPNamesAssignedToUserOnly(oldOwner));
                userLPs.AddRange(lps.Where(r => Convert.ToString(r[lps.OwnerColumn]) == oldOwner).Select(r => r.LPName));
                List<string> userDashes = new List<string>(CManagerDashboard.GetDashNamesAssignedToUserOnly(oldOwner));
                userDashes.AddRange(dashes.Where(r => Convert.ToString(r[dashes.OwnerColumn]) == oldOwner).Select(r => r.DashboardName));

                List<string> lpNames = lpsWithEP.Where(lp => userLPs.Contains(lp)).ToList();
                List<string> dashNames = userDashes.Distinct().Where(d => CManagerDashboard.GetRelatedLPs(d).Any(lp => lpsWithEP.Contains(lp))).ToList();
                if (lpNames.Count > 0 || dashNames.Count > 0)
                {
                    COwnershipEPDataItem item = new COwnershipEPDataItem();
                    item.userName = oldOwner;
                    item.idReport = row.IDReport;
                    item.lpNames = lpNames;
                    item.dashNames = dashNames;
                    items.Add(item);
                }
            }
            return items;
        }
        #endregion CheckDependency

        /// <summary>
        /// Saves at once when nothing depends on the change; otherwise shows the confirmation popup
        /// listing the dictionaries to grant and the accesses to keep.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (editMode)
                {
                    GatherData();
                    List<dsViewReport.ViewEPListRow> changed = GetChangedEPs();
                    Dictionary<string, List<string>> epDicts = new Dictionary<string, List<string>>();
                    Dictionary<string, List<string>> userDicts = CheckDependencyAdd(changed, epDicts);
                    List<COwnershipEPDataItem> removeItems = CheckDependencyRemove(changed);
                    if (userDicts.Count > 0 || removeItems.Count > 0)
                    {
                        ModalPopupExtender1.Show();
                        RepeaterAdd.DataSource = epDicts;
                        RepeaterAdd.DataBind();
                        RepeaterRemove.DataSource = removeItems;
                        RepeaterRemove.DataBind();
                        return;
                    }
                    MyError error = CManagerOwnership.SetOwnershipEPs(EPToUser, null, null);
                    if (error != null)
                    {
                        WebUtils.Alert(string.Format(Resources.WebResources.SavingChangesErrorFormatMessage, error.Print()), "error", ButtonOK);
                        return;
                    }
                }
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

        /// <summary>
        /// Runs after the popup is confirmed; the dependencies are worked out again from view state.
        /// </summary>
        protected void ButtonConfirmTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                List<dsViewReport.ViewEPListRow> changed = GetChangedEPs();
                Dictionary<string, List<string>> userDicts = CheckDependencyAdd(changed, new Dictionary<string, List<string>>());
                MyError error = CManagerOwnership.SetOwnershipEPs(EPToUser, userDicts, CheckDependencyRemove(changed));
                if (error != null)
                {
                    WebUtils.Alert(string.Format(Resources.WebResources.SavingChangesErrorFormatMessage, error.Print()), "error", ButtonConfirmTrigger);
                }
                else
                {
                    GoBack();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            ModalPopupExtender1.OnOkScript = string.Format("__doPostBack('{0}', '');", ButtonConfirmTrigger.UniqueID);
            base.OnPreRender(e);
        }

        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(MainPanel.GetRedirectAddress());
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
            {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
