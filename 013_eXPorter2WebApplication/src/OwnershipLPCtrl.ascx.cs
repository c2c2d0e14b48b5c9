/*
 * Lets an editor reassign the owner of each LP in a searchable, pageable grid, then saves the new
 * owners. Pending choices live in the LPToUser map in ViewState: row binding seeds it from the
 * stored owner, and GatherData copies the drop-down selections back before search, paging, sorting
 * or OK rebinds or reads the grid. On OK, CheckDependencyAdd groups the changed LPs by new owner
 * and asks for their dependent provider and dictionary pairs. If there are none the change is
 * saved at once; otherwise a modal popup lists them, and its OK posts back through
 * ButtonConfirmTrigger to save with them. A successful save either redirects to the EP ownership
 * page or returns to the main panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using System.Data;
using System.Web.UI.HtmlControls;
using TextBox = eXPorter2Controls.eTextBox;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public partial class OwnershipLPCtrl : eControl
    {
        /// <summary>
        /// The grid gets its data and gathers pending choices through these delegates whenever it
        /// rebinds, so they are set on every request before the postback check.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            GridViewLPs.GetDataTableDelegate = GetDataTable;
            GridViewLPs.onBeforePageIndexChangeDelegate = GatherData;
            GridViewLPs.onBeforeSortDelegate = GatherData;

            if (!IsPostBack)
            {
                MyDataBind();
            	Page.SetFocus(this.GridViewLPs);
            }
        }

        /// <summary>
        /// Designer users are fetched once per request and cached in HttpContext.Items, which lasts
        /// only for the current request, so MyDataBind and every RowDataBound call share one list.
        /// </summary>
        ds1.UserRow[] drDesignerUsers
        {
            get
            {
                if (HttpContext.Current.Items.Contains(oldWCKeys.OwnershipLPUsers))
                {
                    return HttpContext.Current.Items[oldWCKeys.OwnershipLPUsers] as ds1.UserRow[];
                }
                else
                {
                    ds1.UserRow[] users = CManagerUsers.GetDesignerUsers();
                    HttpContext.Current.Items[oldWCKeys.OwnershipLPUsers] = users;
                    return users;
                }
            }
        }

        /// <summary>
        /// Maps LP name to the owner chosen for it. It is kept in ViewState so pending choices
        /// survive postbacks, paging and sorting, and it is created on first read, so it is never
        /// null.
        /// </summary>
        private Dictionary<string, string> LPToUser
        {
            get 
            {
                Dictionary<string, string> lpToUser = this.ViewState["LPToUser"] as Dictionary<string, string>;
                if (lpToUser == null)
                {
                    lpToUser = new Dictionary<string, string>();
                    this.ViewState["LPToUser"] = lpToUser;
                }
                return lpToUser;
            }
        }

        /// <summary>
        /// Edit mode is not stored separately: it is the visibility of the grid's fourth column,
        /// which holds the owner drop-downs. RowDataBound, GatherData and ButtonOK_Click all test
        /// it.
        /// </summary>
        private bool editMode
        {
            get
            {
                return this.GridViewLPs.Columns[3].Visible;
            }
            set
            {
                this.GridViewLPs.Columns[3].Visible = value;
            }
        }

		/// <summary>
		/// Hides the owner column when there are no designer users, then rebinds the grid and shows
		/// the empty label when the filtered grid has no rows.
		/// </summary>
		private void MyDataBind()
        {
            if(drDesignerUsers.Length==0)
            {
                editMode = false;
            }

			GridViewLPs.MyDataBind();
            LabelEmpty.Visible = GridViewLPs.IsTableEmpty;            
		}
        


        #region search
        /// <summary>
        /// Saves the current drop-down choices before rebinding, so a new search does not lose
        /// owners picked on rows the filter will hide.
        /// </summary>
        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                this.GatherData();
                this.MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }


        /// <summary>
        /// Returns the whole LP list; it serves both the grid and the ownership comparison in
        /// CheckDependencyAdd.
        /// </summary>
        private eXPorter2DataSets.dsViewLP.ViewLPListDataTable GetDataTableWithoutFilter()
        {
            dsViewLP.ViewLPListDataTable tv = CManagerLP.GetWholeLPList();
            return tv;
        }

        /// <summary>
        /// Loads the whole LP list and expresses the search as the grid's RowFilter; the returned
        /// table itself is not filtered.
        /// </summary>
        private dsViewLP.ViewLPListDataTable GetDataTable()
        {
            dsViewLP.ViewLPListDataTable tv = this.GetDataTableWithoutFilter();

            // Each box is split on spaces and tabs with empty entries dropped, so "sales  q1"
            // gives two keys and a blank box gives none.
            string[] lpNameKeys = txtLPName.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string[] creatorKeys = txtCreator.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string[] ownerKeys = txtOwner.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            List<string> lpNameRowFilter = new List<string>();
            foreach (string lpNameKey in lpNameKeys)
            {
                // Each key becomes a substring match on its column, e.g. key q1 gives LPName LIKE
                // '%q1%' after passing through EscapeValueForSqlLike.
                lpNameRowFilter.Add(string.Format("{0} LIKE '%{1}%'",
                    tv.LPNameColumn.ColumnName,
                    Common.EscapeValueForSqlLike(lpNameKey)
                    ));
            }

            List<string> creatorRowFilter = new List<string>();
            foreach (string creatorKey in creatorKeys)
            {
                creatorRowFilter.Add(string.Format("{0} LIKE '%{1}%'",
                    tv.CreatorNameColumn.ColumnName,
                    Common.EscapeValueForSqlLike(creatorKey)
                    ));
            }

            List<string> ownerRowFilter = new List<string>();
            foreach (string ownerKey in ownerKeys)
            {
                ownerRowFilter.Add(string.Format("{0} LIKE '%{1}%'",
                    tv.OwnerColumn.ColumnName,
                    Common.EscapeValueForSqlLike(ownerKey)
                    ));
            }

            string mergedfilter01 = eXPorter2Utils.Utils.MergeFilterList(lpNameRowFilter, true);
            string mergedfilter02 = eXPorter2Utils.Utils.MergeFilterList(creatorRowFilter, true);
            string mergedfilter03 = eXPorter2Utils.Utils.MergeFilterList(ownerRowFilter, true);

            // The three per-box filters are merged into one expression for the grid.
            string rFilter = eXPorter2Utils.Utils.MergeFilterList(new List<string> { mergedfilter01, mergedfilter02, mergedfilter03 }, true);

            GridViewLPs.RowFilter = rFilter;
            return tv;
        }
        #endregion search

        /// <summary>
        /// For each data row in edit mode, picks the owner to show: the pending choice from
        /// LPToUser if there is one, otherwise the stored owner, which is then recorded as that
        /// LP's starting choice.
        /// </summary>
        protected void GridViewLPs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows have RowIndex -1, so only data rows pass.
            if (e.Row.RowIndex >= 0 && editMode)
            {
                DataRowView drv = e.Row.DataItem as DataRowView;
                dsViewLP.ViewLPListRow rowSel = drv.Row as dsViewLP.ViewLPListRow;

                string currDefOwner = rowSel.Owner;
                if (!LPToUser.ContainsKey(rowSel.LPName))
                {
                    LPToUser[rowSel.LPName] = currDefOwner;
                }
                else
                {
                    currDefOwner = LPToUser[rowSel.LPName];
                }


                List<string> userNames = new List<string>();
                foreach (ds1.UserRow r in this.drDesignerUsers)
                {
                    // Active designer users are offered, plus the row's stored owner compared
                    // case-insensitively even if inactive, so an existing owner stays selectable.
                    if (r.Active || r.UserName.ToLower() == rowSel.Owner.ToLower())
                    {
                        userNames.Add(r.UserName);
                    }
                }
                // The pending choice is appended if missing, because setting SelectedValue to a
                // value not in the list throws. Example: the pending choice is carl, who is no
                // longer among the designer users; carl is added so he can still be selected.
                if (!userNames.Contains(currDefOwner))
                {
                    userNames.Add(currDefOwner);
                }

                DropDownList ddl = e.Row.Cells[3].Controls[1] as DropDownList;
                ddl.DataSource = userNames;
                ddl.DataBind();

                ddl.SelectedValue = currDefOwner;

            }
        }



        /// <summary>
        /// Copies the selected owner of each grid row into LPToUser, keyed by the LP name read from
        /// the first cell with tags stripped. Only rows of the current page are read; choices on
        /// pages already left were recorded then through the paging and sorting delegates.
        /// </summary>
        private void GatherData()
        {
            if (editMode)
            {
                foreach (GridViewRow gvr in GridViewLPs.Rows)
                {
                    DropDownList ddl = gvr.Cells[3].Controls[1] as DropDownList;

                    string owner = ddl.SelectedValue;
                    string LPName = eBoundField.StripTags(gvr.Cells[0].Text);

                    LPToUser[LPName] = owner;
                }
            }
        }



        /// <summary>
        /// Finds LPs whose chosen owner differs from the stored one, groups them by new owner and
        /// asks LPDependencyManager for each owner's dependent provider and dictionary pairs.
        /// Example: {A: ann, B: ann, C: bob} with only C already owned by bob gives {ann: [A, B]}.
        /// Returns null when nothing changed or no owner has dependent pairs.
        /// </summary>
        private Dictionary<string, List<EPDictPair>> CheckDependencyAdd(Dictionary<string, string> lpToUser)
        {
            Dictionary<string, List<string>> lpToDependentOwner = new Dictionary<string, List<string>>();


            // The unfiltered list is used so the comparison also covers LPs hidden by the current
            // search.
            dsViewLP.ViewLPListDataTable t_upper = this.GetDataTableWithoutFilter();


            Dictionary<string, string>.Enumerator e = lpToUser.GetEnumerator();
            while (e.MoveNext())
            {
                string lpNameKey = e.Current.Key;
                string currDefOwner = e.Current.Value;

                // Both values are quoted for the DataTable Select expression; no matching row
                // means the owner was changed.
                bool hasMatch = t_upper.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                                    t_upper.LPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(lpNameKey),
                                    t_upper.OwnerColumn.ColumnName, Common.EscapeValueForSqlQuotes(currDefOwner))).Length > 0;

                if (!hasMatch)
                {
                    if (lpToDependentOwner.ContainsKey(currDefOwner))
                    {
                        if (!(lpToDependentOwner[currDefOwner].IndexOf(lpNameKey) >= 0))
                        {
                            lpToDependentOwner[currDefOwner].Add(lpNameKey);
                        }
                    }
                    else
                    {
                        lpToDependentOwner[currDefOwner] = new List<string> { lpNameKey };
                    }
                }
            }





            // Dependencies are fetched once per owner, with all of that owner's changed LPs in one
            // call.
            if (lpToDependentOwner.Count > 0)
            {
                Dictionary<string, List<EPDictPair>> data = new Dictionary<string, List<EPDictPair>>();
                
                Dictionary<string, List<string>>.Enumerator e1 = lpToDependentOwner.GetEnumerator();
                while (e1.MoveNext())
                {
                    string owner1 = e1.Current.Key;

                    List<string> lps = e1.Current.Value;

                    List<EPDictPair> dashOwnerLPs = eXPorter2Logic.lp.LPDependencyManager.GetDependentEPDictPairs_User(lps, owner1);

                    // Owners whose lookup returns null are left out of the result.
                    if (dashOwnerLPs != null)
                    {
                        data[owner1] = dashOwnerLPs;
                    }
                }

                if (data.Count > 0)
                {
                    return data;
                }
            }
            return null;
        }



        /// <summary>
        /// Saves the ownership map with the given dependent pairs. On success, if the EP-owner
        /// checkbox is set and some LP really changed owner, the changed map goes into DataStore
        /// and the browser is sent to the EP ownership page; otherwise it returns to the main
        /// panel. On failure the error is returned and no redirect happens.
        /// </summary>
        public MyError SetOwnershipLPsAndRedirectIfDone(Dictionary<string, List<EPDictPair>> dependentDataAdd)
        {
            Dictionary<string, string> lpToNewOwner_Changed;
            MyError err = CManagerOwnership.SetOwnershipLPs(this.LPToUser, dependentDataAdd, out lpToNewOwner_Changed);
            if (err == null)
            {
                if (chkChangeEPOwner.Checked && lpToNewOwner_Changed.Count>0)
                {
                    LPsThatChangedOwner changedThing = new LPsThatChangedOwner(lpToNewOwner_Changed);
                    
                    // The hash returned by the store is the only thing passed on in the redirect
                    // address.
                    int hash = DataStore<LPsThatChangedOwner>.SetToStore(changedThing);

                    string url = OwnershipEP.GetRedirectAddress_fromLP(hash);

                    this.Response.Redirect(url);
                }
                else
                {
                    this.GoBack();
                }
            }
            return err;
        }







        /// <summary>
        /// In edit mode, gathers the current choices and checks dependencies. With none it saves at
        /// once and alerts any error; otherwise it opens the confirmation popup and binds the
        /// repeater to the owner-to-pairs map. Outside edit mode OK just goes back.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (editMode)
                {
                    GatherData();
                    Dictionary<string, List<EPDictPair>> dependentDataAdd = this.CheckDependencyAdd(this.LPToUser);

                    if (dependentDataAdd == null)
                    {
                        MyError err = this.SetOwnershipLPsAndRedirectIfDone(null);
                        if (err != null)
                        {
                            string expMessage = string.Format(Resources.WebResources.SavingChangesErrorFormatMessage, err.Print());
                            WebUtils.Alert(expMessage, "error", this.ButtonOK);
                        }
                    }
                    else
                    {
                        this.ModalPopupExtender1.Show();

                        this.RepeaterSecurity.DataSource = dependentDataAdd;
                        this.RepeaterSecurity.DataBind();
                    }
                }
                else
                {
                    GoBack();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonOK);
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
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonCancel);
            }
        }


        /// <summary>
        /// Runs when the popup's OK posts back through ButtonConfirmTrigger. It recomputes the
        /// dependencies from LPToUser as kept in ViewState, without calling GatherData, and saves
        /// with them.
        /// </summary>
        protected void ButtonConfirmTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                Dictionary<string, List<EPDictPair>> dependentData = this.CheckDependencyAdd(this.LPToUser);

                MyError err = this.SetOwnershipLPsAndRedirectIfDone(dependentData);
                if (err != null)
                {
                    string expMessage = string.Empty;
                    // The error format comes from the global resources; if it is missing, the
                    // format is empty and so is the alert text.
                    object o = GetGlobalResourceObject("WebResources", "SavingChangesErrorFormatMessage");
                    if (o != null) { expMessage = o.ToString(); }
                    expMessage = string.Format(expMessage, err.Print());
                    WebUtils.Alert(expMessage, "error", this.ButtonConfirmTrigger);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonConfirmTrigger);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Points the popup's OK at a postback of ButtonConfirmTrigger, using its UniqueID so
            // the matching server click handler runs.
            ModalPopupExtender1.OnOkScript = string.Format("__doPostBack('{0}', '');", ButtonConfirmTrigger.UniqueID);
            base.OnPreRender(e);
        }

        /// <summary>
        /// Both OK and Cancel leave through here: HistoryManager is notified first, then the
        /// browser goes to the main panel.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(MainPanel.GetRedirectAddress());
        }





        /// <summary>
        /// Falls back to an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null) { menuTitle = o.ToString(); }
            return menuTitle;
        }

        /// <summary>
        /// Returns the raw resource object, which is null when the resource is missing.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }



    /// <summary>
    /// Holds the LP-to-new-owner map of a save that changed owners; it is placed in DataStore and
    /// handed to the EP ownership page by its hash.
    /// </summary>
    internal class LPsThatChangedOwner
    {
        public Dictionary<string, string> lpToNewOwner { get; private set; }
        /// <summary>
        /// Returns the LP names sorted, as a new list, so sorting leaves the map untouched.
        /// </summary>
        public List<string> GetLPNames()
        {
            List<string> lpNames = new List<string>(lpToNewOwner.Keys);
            lpNames.Sort();
            return lpNames;
        }

        public LPsThatChangedOwner(Dictionary<string, string> lpToNewOwner)
        {
            this.lpToNewOwner = lpToNewOwner;
        }
    }
}
