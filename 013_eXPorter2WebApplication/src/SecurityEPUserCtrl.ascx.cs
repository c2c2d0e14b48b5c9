/*
 * Lets an operator edit which EPs are assigned to one user within one dictionary. The working list
 * of assigned EP names lives in Session under a key made from a constant and the host page's
 * unique string. It is loaded from the database on first read and dropped on first load and when
 * leaving. Three grids fetch their rows through delegates wired in Page_Load: available EPs (the
 * whole list minus the working list), selected EPs (only those in it), and EPs reached through
 * groups. Add and Remove change the session list, rebind, and then run a dependency query; OK
 * stays disabled while that query reports anything, and otherwise saves the list and redirects
 * back.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Linq;
using System.Web.Security;

using System.Resources;

using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;

using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2Logic;

using eXPorter2Utils;

using Flan.Controls;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Hosted only by a SecurityEPUser page, whose Parameters and GetUniqueString the members below
    /// cast to and rely on.
    /// </summary>
    public class SecurityEPUserCtrl : eControl
    {
        #region CONTROLS
        protected Label LabelTitle;
        protected UpdatePanel UpdatePanel1;
        protected HtmlInputButton SearchTrigger;
        protected HtmlGenericControl Div_ajax;
        protected eTextBox TextBoxUserName;
        protected eTextBox TextBoxDictName;
        protected Label lblReportType;
        protected eDropDownList ddlEPType;
        protected TextBox TextBoxSearch;
        protected Label LabelAvailable;
        protected Label LabelSelected;
        protected CheckBoxGridView GridViewEPsAvail;
        protected Button ButtonAdd;
        protected Button ButtonRemove;
        protected CheckBoxGridView GridViewEPsSel;
        protected Button ButtonCancel;
        protected Button ButtonOK;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdatePanel UpdatePanelDep;
        protected Repeater RepeaterSecurity;
        protected Label lblUserGroupDict;
        protected UpdatePanel UpdatePanelEPsAssignedByGroup;
        protected HtmlGenericControl Div_ajax_EPsAssignedByGroup;
        protected ArrowGridView GridViewEPsAssignedByGroup;
        protected UpdateProgress UpdateProgressEPsAssignedByGroup;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtenderEPsAssignedByGroup;
        #endregion

        #region DEFINITIONS
        #region LOCALIZED ITEMS - TAKEN FROM METHODS
        //---------------------------------------------------------------------------------
        public string GetMenuTitle()
        {
            // A missing resource gives an empty string here, whereas GetPageTitle hands back the
            // raw resource object without any conversion.
            string s = string.Empty;
            object o = this.GetLocalResourceObject("MenuTitle");
            if (o != null) { s = o.ToString(); }

            return s;
        }

        //---------------------------------------------------------------------------------
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
        #endregion
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            //*LOCK
            #region LOCK
            if (Parameters == null)
            {
                // Without parameters there is no user or dictionary to edit, so the request is
                // sent back to the first step.
                HistoryManager.Redirect(SecurityStep1EP.GetRedirectAddress(), true);
            }
            #endregion

            //*CALL COMMON FUNCTION 
            #region CALL COMMON FUNCTION
            GridViewEPsAvail.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTableAvail);
            // The delegates are assigned on every request, postbacks included, because each grid
            // calls its delegate whenever it rebinds.
            GridViewEPsSel.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTableSel);
            GridViewEPsAssignedByGroup.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTableAssignedByGroup);
            #endregion

            //*POSTBACK 
            #region POSTBACK
            if (!IsPostBack)
            {
                // Dropping the session list first makes the getter reload it from the database, so
                // edits left from an abandoned earlier visit under the same key do not reappear.
                Clear();
                MyDataBind();

                // Focus goes to the user name box only on first display.
                this.Page.SetFocus(TextBoxUserName);
            }
            #endregion
        }

        #region METHODS
        //---------------------------------------------------------------------------------
        private SecurityEPUserParams Parameters
        {
            // Throws InvalidCastException if the control is placed on any page type other than
            // SecurityEPUser.
            get { return ((SecurityEPUser)Page).Parameters; }
        }

        //---------------------------------------------------------------------------------
        private void MyDataBind()
        {          
            // The EP type list is bound only once; postbacks keep its items and selection through
            // view state. Text and value are both the type name, so SelectedValue can go straight
            // into the type filter of GetDataTableAvail.
            if (!IsPostBack)
            {
                ds1.EPTypeDataTable epTypes = CManagerEPTypes.GetEPTypes();
                ddlEPType.DataSource = epTypes;
                ddlEPType.DataTextField = epTypes.EPTypeNameColumn.ColumnName;
                ddlEPType.DataValueField = epTypes.EPTypeNameColumn.ColumnName;
                ddlEPType.DataBind();
            }

            //**
            this.MyDataBind(Parameters.userName, Parameters.dictName);
            //**           
        }

        //---------------------------------------------------------------------------------
        private void MyDataBind(string username, string dictName)
        {         
            // Each MyDataBind calls the grid's delegate; the available and selected grids read
            // volatileUserEPNames, so both reflect the current working list.
            GridViewEPsAvail.MyDataBind();
            GridViewEPsSel.MyDataBind();
            GridViewEPsAssignedByGroup.MyDataBind();

            //user
            ds1.UserRow _row = CManagerUsers.GetUser(username);
            // If no user row is found, the text box keeps whatever text it already had.
            if (_row != null)
            {
                this.TextBoxUserName.Text = _row.UserName;
            }

            //dict
            this.TextBoxDictName.Text = dictName;

            //BUTTONS
            this.ButtonAdd.Enabled = !this.GridViewEPsAvail.IsTableEmpty;
            // Each button is enabled only when its source grid has rows, so clicking it always has
            // something to pick from.
            this.ButtonRemove.Enabled = !this.GridViewEPsSel.IsTableEmpty;
        }

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Gets/Sets the temporary internal list of the user's EP names
        /// </summary>
        /// 
        private List<string> volatileUserEPNames
        {
            get
            {                
                // The page's unique string keeps separate lists for separate pages in one session.
                // Callers change the returned list in place and never assign it back.
                List<string> userEPNames = Session[oldWSKeys.SecurityEP_volatileUsers + ((SecurityEPUser)Page).GetUniqueString()] as List<string>;
                if (userEPNames == null)
                {
                    //get from the database
                    dsViewReport.ViewEPListDataTable tbl = CManagerReport.GetEPListAssignedToUserOnly(Parameters.dictName, Parameters.userName);

                    // On first read the list is filled from the EP names that
                    // CManagerReport.GetEPListAssignedToUserOnly returns for this dictionary and
                    // user.
                    userEPNames = new List<string>(tbl.Count);

                    foreach (dsViewReport.ViewEPListRow _row in tbl)
                    {
                        userEPNames.Add(_row.EPName);
                    }

                    //set it
                    volatileUserEPNames = userEPNames;
                }

                return userEPNames;
            }
            set
            {
                //if null remove
                if (value == null)
                {
                    // Assigning null removes the key, so the next read goes back to the database.
                    Session.Remove(oldWSKeys.SecurityEP_volatileUsers + ((SecurityEPUser)Page).GetUniqueString());
                }
                else
                {                   
                    Session[oldWSKeys.SecurityEP_volatileUsers + ((SecurityEPUser)Page).GetUniqueString()] = value;
                }
            }
        }

        //---------------------------------------------------------------------------------
        private DataTable GetDataTableAvail()
        {
            //*
            #region *
            dsViewReport.ViewEPListDataTable tbl = CManagerReport.GetWholeEPList();

            // The grid's ID field is the EP name, so values taken from its checked rows are the
            // same strings held in the working list.
            GridViewEPsAvail.IDFieldName = tbl.EPNameColumn.ColumnName;

            //**
            #region **
            List<string> userEPNames = volatileUserEPNames;
            string search = TextBoxSearch.Text.Trim();
            // SelectedIndex is -1 when the dropdown has no items, and then no type condition is
            // added.
            string eptype = ddlEPType.SelectedIndex < 0 ? null : ddlEPType.SelectedValue;

            //search filter
            string filter = null;
            if (search.Length > 0)
            {
                // The search text is escaped for LIKE, then wrapped in % on both sides. Example:
                // search "ab", type "X", working list {A, B} builds "<name> LIKE '%ab%' AND
                // <type>='X' AND <name> NOT IN <list> AND <dict>='<dictName>'".
                filter = tbl.EPNameColumn.ColumnName + " LIKE '%" + Common.EscapeValueForSqlLike(search) + "%'";
            }

            if (eptype != null)
            {
                // A null filter becomes empty rather than gaining a leading " AND ", so the type
                // condition can stand alone.
                filter = filter == null ? string.Empty : filter + " AND ";
                filter += tbl.EPTypeNameColumn.ColumnName + "='" + Common.EscapeValueForSqlQuotes(eptype) + "'";
            }

            //don't show the user selected
            filter = filter == null ? string.Empty : filter + " AND ";
            // By this point the filter is either empty or ends in " AND ". Both branches close it
            // with the dictionary condition, so the grid only ever shows EPs of the current
            // dictionary.
            if (userEPNames.Count > 0)
            {
                filter += tbl.EPNameColumn.ColumnName + " NOT IN " + Utils.ListToStringForSql(userEPNames) + " AND " + 
                    tbl.DictNameColumn.ColumnName + "='" + Common.EscapeValueForSqlQuotes(Parameters.dictName) + "'";
            }
            else
            {
                filter += tbl.DictNameColumn.ColumnName + "='" + Common.EscapeValueForSqlQuotes(Parameters.dictName) + "'";
            }

            // The whole EP list is fetched on every bind. Narrowing to the visible rows is left to
            // the grid through RowFilter, which uses DataView expression syntax, not SQL.
            GridViewEPsAvail.RowFilter = filter;
            #endregion
            #endregion

            return tbl;
        }

        //---------------------------------------------------------------------------------
        private DataTable GetDataTableSel()
        {
            //*
            #region *
            dsViewReport.ViewEPListDataTable tbl = CManagerReport.GetWholeEPList();

            // As in the available grid, checked values come back as EP names.
            GridViewEPsSel.IDFieldName = tbl.EPNameColumn.ColumnName;

            //**
            #region **
            List<string> userEPNames = volatileUserEPNames;

            // An empty working list returns null instead of a table, so no IN expression is built
            // from an empty list.
            if (userEPNames.Count > 0)
            {                
                GridViewEPsSel.RowFilter = tbl.EPNameColumn.ColumnName + " IN " + Utils.ListToStringForSql(userEPNames) + " AND " + 
                    tbl.DictNameColumn.ColumnName + "='" + Common.EscapeValueForSqlQuotes(Parameters.dictName) + "'";
            }
            else
            {
                // No RowFilter is set on this path.
                return null;
            }
            #endregion
            #endregion

            return tbl;
        }

        //---------------------------------------------------------------------------------
        private DataTable GetDataTableAssignedByGroup()
        {
            //*
            #region *
            dsViewReport.ViewEPsAvailViaGroupDataTable tbl = CManagerReport.GetViewEPsAvailViaGroup(Parameters.userName,Parameters.dictName);
            #endregion

            // Returned as is, with no row filter; the user and dictionary go into the query
            // itself.
            return tbl;
        }

        //---------------------------------------------------------------------------------
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                //*
                #region *
                //**
                #region **
                List<string> list = GridViewEPsAvail.GetSelectedValuesFromCurrentPage();

                List<string> userEPNames = volatileUserEPNames;

                foreach (string item in list)
                {
                    // Names already in the list are skipped, so each EP name appears once.
                    if (userEPNames.IndexOf(item) < 0)
                    {
                        userEPNames.Add(item);
                    }
                }

                // The selected grid's rows change after the add, so its old checkmarks are
                // cleared.
                GridViewEPsSel.ClearSelection();

                // On a postback the parameterless MyDataBind skips the dropdown and just rebinds
                // the grids and buttons.
                MyDataBind();
                #endregion

                //**
                #region **
                this.CheckDependencyRemove();
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonAdd);
            }
        }

        //---------------------------------------------------------------------------------
        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                //*
                #region *
                //**
                #region **
                List<string> list = GridViewEPsSel.GetSelectedValuesFromCurrentPage();

                List<string> userEPNames = volatileUserEPNames;

                foreach (string item in list)
                {
                    // Remove drops the first match, which is enough because Add never inserts a
                    // duplicate.
                    userEPNames.Remove(item);
                }

                // The available grid regains these rows, so its old checkmarks are cleared.
                GridViewEPsAvail.ClearSelection();

                MyDataBind();
                #endregion

                //**
                #region **
                this.CheckDependencyRemove();
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonRemove);
            }
        }

        //---------------------------------------------------------------------------------
        private List<CSecurityEPDataItem> GetDependentItemsRemove(List<string> selEPNames, string userName)
        {
            //*LISTS
            #region LISTS
            //EP(LP)
            string sql = "SELECT DISTINCT EP.EPName, LP.LPName FROM EP " +
                "INNER JOIN Report ON EP.IDReport = Report.IDReport " +
                "INNER JOIN LPLineParamEP ON Report.IDReport = LPLineParamEP.IDReport " +
                "INNER JOIN LPLine ON LPLineParamEP.IDLPLine = LPLine.IDLPLine " +
                "INNER JOIN LP ON LPLine.LPName = LP.LPName " +
                "LEFT OUTER JOIN UserLP ON LP.LPName = UserLP.LPName " +
                "LEFT OUTER JOIN OwnershipLP ON LP.LPName = OwnershipLP.LPName " +
                "WHERE (Report.DictName = '" + Common.EscapeValueForSqlQuotes(Parameters.dictName) + "') " +
                "AND (OwnershipLP.UserName = '" + Common.EscapeValueForSqlQuotes(userName) + "' OR UserLP.UserName = '" + Common.EscapeValueForSqlQuotes(userName) + "')";

            // The query above pairs each EP with every LP in this dictionary that has an LP line
            // parameter pointing at the EP's report, where the user owns or is assigned that LP.
            // Excluding the working list leaves only EPs the user would lose; with a null or empty
            // list every such EP is kept.
            if (selEPNames != null && selEPNames.Count > 0)
            {
                sql += " AND (EP.EPName NOT IN " + Utils.ListToStringForSql(selEPNames) + ")";
            }

            //EP(Dash)
            string sql2 = "SELECT DISTINCT EP.EPName, Dashboard.DashboardName FROM EP " +
                "INNER JOIN Report ON EP.IDReport = Report.IDReport " +
                "INNER JOIN LPLineParamEP ON Report.IDReport = LPLineParamEP.IDReport " +
                "INNER JOIN LPLine ON LPLineParamEP.IDLPLine = LPLine.IDLPLine " +
                "INNER JOIN LP ON LPLine.LPName = LP.LPName " +
                "INNER JOIN DashLP ON LP.LPName = DashLP.LPName " +
                "INNER JOIN Dashboard ON DashLP.DashboardName = Dashboard.DashboardName " +
                "LEFT OUTER JOIN OwnershipDashboard ON Dashboard.DashboardName = OwnershipDashboard.DashboardName " +
                "LEFT OUTER JOIN UserDash ON Dashboard.DashboardName = UserDash.DashboardName " +
                "WHERE (Report.DictName = '" + Common.EscapeValueForSqlQuotes(Parameters.dictName) + "') " +
                "AND (OwnershipDashboard.UserName = '" + Common.EscapeValueForSqlQuotes(userName) + "' OR UserDash.UserName = '" + Common.EscapeValueForSqlQuotes(userName) + "')";

            // The dashboard query follows the same chain, then continues from each LP through
            // DashLP to dashboards the user owns or is assigned, with the same exclusion.
            if (selEPNames != null && selEPNames.Count > 0)
            {
                sql2 += " AND (EP.EPName NOT IN " + Utils.ListToStringForSql(selEPNames) + ")";
            }

            List<CSecurityEPDataItem> dataItems = new List<CSecurityEPDataItem>();
            #endregion

            //*QUERIES
            #region QUERIES
            using (TransactionReference transaction = new TransactionReference())
            using (UserEPTableAdapter adapter = AdapterManager.Create<UserEPTableAdapter>())
            {
                //**1) GET THE DATABASE
                #region 1) GET THE DATABASE
                DataTable tbl_view_EP_LP = transaction.ExecuteQuery(sql, adapter);
                // Both queries run through one transaction and one adapter, which are disposed
                // when the using block ends.
                DataTable tbl_view_EP_Dash = transaction.ExecuteQuery(sql2, adapter);
                #endregion

                //**2) FILL THE LIST WITH LP(Dash)
                #region 2) FILL THE LIST WITH LP(Dash)
                DataTable tblDistinct1 = DataTableHelper.SelectDistinct(tbl_view_EP_LP, "EPName");
                // The distinct EP names from both results are merged into foundEPs: LP-linked
                // names first, then dashboard-only names, with no name repeated.
                DataTable tblDistinct2 = DataTableHelper.SelectDistinct(tbl_view_EP_Dash, "EPName");

                List<string> foundEPs = new List<string>();
                foreach (DataRow row in tblDistinct1.Rows)
                { foundEPs.Add(row[0].ToString()); }

                string epName;
                foreach (DataRow row in tblDistinct2.Rows)
                {
                    epName = row[0].ToString();

                    if (foundEPs.IndexOf(epName) < 0)
                    {
                        foundEPs.Add(epName);
                    }
                }

                DataRow[] rows_LP;
                DataRow[] rows_Dash;

                //OUTER LOOP - CSecurityEPDataItem
                List<string> LPNames;
                List<string> DashNames;
                foreach (string EPName in foundEPs)
                {
                    //INNER LOOP
                    rows_LP = tbl_view_EP_LP.Select("EPName='" + Common.EscapeValueForSqlQuotes(EPName) + "'");
                    // Each EP's rows are picked out of both result tables, and the name is escaped
                    // because it goes inside a quoted Select expression. Example: rows (E1, LP1),
                    // (E1, LP2) and (E1, D1) produce one item for E1 with LPNames [LP1, LP2] and
                    // DashNames [D1].
                    rows_Dash = tbl_view_EP_Dash.Select("EPName='" + Common.EscapeValueForSqlQuotes(EPName) + "'");

                    LPNames = new List<string>(rows_LP.Length);
                    foreach (DataRow row in rows_LP) { LPNames.Add(row["LPName"].ToString()); }

                    DashNames = new List<string>(rows_Dash.Length);
                    foreach (DataRow row in rows_Dash) { DashNames.Add(row["DashboardName"].ToString()); }

                    //OUTER LOOP END
                    dataItems.Add(new CSecurityEPDataItem(userName, EPName, Parameters.dictName, LPNames, DashNames));
                }
                #endregion

                //**3) FILL THE LIST WITH EPs(NO LP/Dash)
                #region 3) FILL THE LIST WITH EPs(NO LP/Dash)
                sql = "SELECT EP.EPName FROM OwnershipEP INNER JOIN Report ON OwnershipEP.EPIDReport = Report.IDReport INNER JOIN EP ON Report.IDReport = EP.IDReport WHERE OwnershipEP.UserName = '" +
                    Common.EscapeValueForSqlQuotes(userName) + "' AND Report.DictName = '" + Common.EscapeValueForSqlQuotes(Parameters.dictName) + "'";

                // The third query lists EPs the user owns in this dictionary through OwnershipEP,
                // minus the working list. These are appended as items with no LP or dashboard
                // names and are not checked against the earlier items.
                if (selEPNames != null && selEPNames.Count > 0)
                {
                    sql += " AND (EP.EPName NOT IN " + Utils.ListToStringForSql(selEPNames) + ")";
                }

                DataTable tbl_EP_no_LP = transaction.ExecuteQuery(sql, adapter);

                foreach (DataRow row in tbl_EP_no_LP.Rows)
                {
                    epName = row[0].ToString();

                    dataItems.Add(new CSecurityEPDataItem(userName, epName, Parameters.dictName));
                }
                #endregion
            }
            #endregion

            // An empty result is turned into null; CheckDependencyRemove tests for both.
            if (dataItems.Count == 0) { return null; }

            return dataItems;
        }

        //---------------------------------------------------------------------------------
        private void CheckDependencyRemove()
        {
            // The working list is what will stay assigned, so everything outside it is checked for
            // dependencies.
            List<string> selEPNames = volatileUserEPNames;

            List<CSecurityEPDataItem> data = GetDependentItemsRemove(selEPNames, Parameters.userName);

            if (data != null && data.Count > 0)
            {
                // Any dependent item disables OK until the list is changed so that none remain.
                Show(data);
            }
            else
            {
                Hide();
            }
        }

        //---------------------------------------------------------------------------------
        public void Show(List<CSecurityEPDataItem> data)
        {
            // Each CSecurityEPDataItem becomes one repeater row, and the dependency panel is
            // refreshed explicitly.
            RepeaterSecurity.DataSource = data;
            RepeaterSecurity.DataBind();

            this.UpdatePanelDep.Update();

            // Saving is blocked while dependencies are shown.
            ButtonOK.Enabled = false;
        }

        //---------------------------------------------------------------------------------
        public void Hide()
        {
            // Only acts when the repeater is showing rows, so this is the only place that
            // re-enables OK. Otherwise OK keeps whatever state it already had.
            if (RepeaterSecurity.Items.Count > 0)
            {
                RepeaterSecurity.DataSource = null;
                RepeaterSecurity.DataBind();

                this.UpdatePanelDep.Update();

                ButtonOK.Enabled = true;
            }
        }

        //---------------------------------------------------------------------------------
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                //*TEMPORARY
                #region TEMPORARY
                List<string> userEPNames = volatileUserEPNames;

                // The whole working list is saved for the user and dictionary. If the session
                // entry was gone, the getter reloads the stored assignment, so saving it would
                // leave it as it was.
                CManagerReport.AssignEPsToUser(userEPNames,  Parameters.userName, Parameters.dictName);
                #endregion

                //*GO
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonOK);
            }
        }

        //---------------------------------------------------------------------------------
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel discards the edits, because GoBack clears the session list before
                // redirecting.
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void Clear()
        {
            // Sets the session entry to null through the property setter, which removes it.
            volatileUserEPNames = null;
        }

        //---------------------------------------------------------------------------------
        private void GoBack()
        {            
            // Clearing before the redirect means the next visit starts from the database state.
            Clear();

            HistoryManager.OnCancelButtonClick();
            // The parameters are cast to SecurityStep2EPParams to build the address of the step-3
            // page.
            Response.Redirect(SecurityStep3EPUser.GetRedirectAddress((SecurityStep2EPParams)Parameters), true);
        }

        //---------------------------------------------------------------------------------
        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                // A search rebinds only the available grid, which reads the search box and the
                // type dropdown; the selected grid and the working list are untouched.
                GridViewEPsAvail.MyDataBind();                

                // Add is enabled again only if the filtered list still has rows.
                ButtonAdd.Enabled = !GridViewEPsAvail.IsTableEmpty;       
            }
            catch (Exception e)
            {
                WebUtils.Alert(MyError.Print(e), "error", (Control)sender);
            }
        }
        #endregion
    }
}
