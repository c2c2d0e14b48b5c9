/*
 * Edits which dashboards a user group is assigned, with grids of available and selected dashboards
 * and Add and Remove buttons between them. The working selection is a list of dashboard names in
 * Session, keyed by the page's unique string. It is cleared on first load, seeded from the group's
 * current assignment on first read, changed in place by Add and Remove, and cleared again by
 * GoBack. Both grids read the whole dashboard list and filter it by that list, one with NOT IN and
 * one with IN. After each change the provider pairs and LPs the group would gain are queried and
 * shown in two sub-controls, and OK saves the list with those dependencies.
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
using TextBox = eXPorter2Controls.eTextBox;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication
{
    public partial class SecurityDashGroupCtrl : eControl
    {
        /// <summary>
        /// Data delegates are set on every request so the grids can rebind on postbacks. The
        /// Session list is cleared only on first load, so a fresh visit starts from the stored
        /// assignment.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            GridViewDashAvail.GetDataTableDelegate = GetDataTableAvail;
            GridViewDashSel.GetDataTableDelegate = GetDataTableSel;

            if (!IsPostBack)
            {
                Clear();
                MyDataBind();
            	Page.SetFocus(this.TextBoxGroupName);
            }
        }


        /// <summary>
        /// Read from the hosting page, so this control works only on a SecurityDashGroup page.
        /// </summary>
        private SecurityDashGroupParams Parameters
        {
            get
            {
                return (Page as SecurityDashGroup).Parameters;
            }
        }

		/// <summary>
		/// Binds nothing when the page supplies no parameters.
		/// </summary>
		private void MyDataBind()
        {
            if (this.Parameters != null)
            {
                MyDataBind(this.Parameters.groupName);
            }
		}

        /// <summary>
        /// Rebinds both grids, shows the group name, and enables Add and Remove only when their
        /// source grid has rows.
        /// </summary>
        private void MyDataBind(string groupName)
        {
            GridViewDashAvail.MyDataBind();
            GridViewDashSel.MyDataBind();
            
            TextBoxGroupName.Text = groupName;
            this.ButtonAdd.Enabled = !GridViewDashAvail.IsTableEmpty;
            this.ButtonRemove.Enabled = !GridViewDashSel.IsTableEmpty;
        }

        /// <summary>
        /// Working list of the group's dashboard names. The Session key adds the page's unique
        /// string so separate page instances keep separate lists. A missing entry is loaded from
        /// the group's stored assignment and written back; setting null removes the entry, so the
        /// next read reloads it.
        /// </summary>
        private List<string> volatileGroupDashNames
        {
            get
            {
                List<string> names = this.Session[WebLogic.oldWSKeys.SecurityDash_volatileGroups + (this.Page as SecurityDashGroup).GetUniqueString()] as List<string>;
                if (names == null)
                {
                    names = CManagerDashboard.GetDashNamesAssignedToGroup(this.Parameters.groupName);
                    volatileGroupDashNames = names;
                }
                return names;
            }
            set
            {
                if (value == null)
                {
                    Session.Remove(WebLogic.oldWSKeys.SecurityDash_volatileGroups + (this.Page as SecurityDashGroup).GetUniqueString());
                }
                else
                {
                    Session[WebLogic.oldWSKeys.SecurityDash_volatileGroups + (this.Page as SecurityDashGroup).GetUniqueString()] = value;
                }
            }
        }


        /// <summary>
        /// Returns the whole dashboard list and filters the available grid to names not in the
        /// working list. With an empty list the filter is cleared and every dashboard is available.
        /// </summary>
        private DataTable GetDataTableAvail()
        {
            dsViewDash.ViewDashboardDataTable t_dash = CManagerDashboard.GetWholeDashboardList();

            // The grid's ID field is the dashboard name column, matching the names the Add and
            // Remove handlers put into and take out of the working list.
            GridViewDashAvail.IDFieldName = t_dash.DashboardNameColumn.ColumnName;

            List<string> dashNames = volatileGroupDashNames;
            if (dashNames.Count > 0)
            {                
                GridViewDashAvail.RowFilter = string.Format("{0} NOT IN {1}",
                                        Common.EscapeValueForSqlQuotes(t_dash.DashboardNameColumn.ColumnName),
                                        eXPorter2Utils.Utils.ListToStringForSql(dashNames));
            }
            else
            {
                GridViewDashAvail.RowFilter = null;
            }

            return t_dash;
        }


        /// <summary>
        /// Same as GetDataTableAvail but with IN. When the working list is empty it returns null
        /// instead of a table, so the selected grid gets no rows.
        /// </summary>
        private DataTable GetDataTableSel()
        {
            dsViewDash.ViewDashboardDataTable t_dash = CManagerDashboard.GetWholeDashboardList();

            GridViewDashSel.IDFieldName = t_dash.DashboardNameColumn.ColumnName;

            List<string> dashNames = volatileGroupDashNames;
            if (dashNames.Count > 0)
            {
                GridViewDashSel.RowFilter = string.Format("{0} IN {1}",
                                        Common.EscapeValueForSqlQuotes(t_dash.DashboardNameColumn.ColumnName),
                                        eXPorter2Utils.Utils.ListToStringForSql(dashNames));
            }
            else
            {
                return null;
            }

            return t_dash;
        }

        /// <summary>
        /// Adds the names checked on the current page of the available grid, skipping any already
        /// in the list, so adding the same dashboard twice keeps one entry. The list is changed in
        /// place and not assigned back.
        /// </summary>
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> toAdd = GridViewDashAvail.GetSelectedValuesFromCurrentPage();

                List<string> names = volatileGroupDashNames;                

                foreach (string item in toAdd)
                {
                    if (!(names.IndexOf(item) >= 0))
                    {
                        names.Add(item);
                    }
                }

                // Selection on the other grid is cleared before both grids rebind, then the
                // dependency panels are refreshed for the new list.
                GridViewDashSel.ClearSelection();
                this.MyDataBind();

                CheckDependencyAdd_UG();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonAdd);
            }
		}

        /// <summary>
        /// Removes the names checked on the current page of the selected grid; List.Remove drops
        /// the first match and ignores names not present.
        /// </summary>
        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> toRemove = GridViewDashSel.GetSelectedValuesFromCurrentPage();

                List<string> names = volatileGroupDashNames;

                foreach (string item in toRemove)
                {
                    names.Remove(item);
                }
                GridViewDashAvail.ClearSelection();
                this.MyDataBind();

                CheckDependencyAdd_UG();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonRemove);
            }
        }


        /// <summary>
        /// Returns distinct provider and dictionary pairs reached through the layouts of the given
        /// dashboards, leaving out reports the group already has through UsergroupEP. The last
        /// subquery leaves out dashboards the group already holds.
        /// Returns null when no names are given.
        /// </summary>
        private DataTable GetDependentEPsAdd_UG(List<string> dashNames, string usergroupName)
        {
            if (dashNames != null && dashNames.Count > 0)
            {
                // In the query, {0} is the escaped group name used by both subqueries, and {1} is
                // the name list for the IN clause.
                string query = string.Format(
@"SELECT DISTINCT EP.EPName, Report.DictName FROM LPLineParamEP INNER JOIN LPLine ON LPLineParamEP.IDLPLine = LPLine.IDLPLine INNER JOIN Report ON LPLineParamEP.IDReport = Report.IDReport INNER JOIN EP ON Report.IDReport = EP.IDReport INNER JOIN LP ON LPLine.LPName = LP.LPName INNER JOIN DashLP ON LP.LPName = DashLP.LPName INNER JOIN Dashboard ON DashLP.DashboardName = Dashboard.DashboardName WHERE (Dashboard.DashboardName IN {1}) AND ((SELECT     COUNT(*) AS epCount FROM         UsergroupEP AS UsergroupEP_1 WHERE     (UsergroupName = '{0}') AND (EPIDReport = Report.IDReport)) = 0) AND ((SELECT     COUNT(*) AS dashCount FROM         UsergroupDash AS UsergroupDash_1 WHERE     (UsergroupName = '{0}') AND (UsergroupDash_1.DashboardName = Dashboard.DashboardName)) = 0) ",
                    Common.EscapeValueForSqlQuotes(usergroupName),
                    eXPorter2Utils.Utils.ListToStringForSql(dashNames));

                // The query runs inside a TransactionReference through a UsergroupDashTableAdapter
                // made by AdapterManager, and both are disposed as the result is returned.
                using (TransactionReference transaction = new TransactionReference())
                {
                    using (eXPorter2DataSets.ds2TableAdapters.UsergroupDashTableAdapter a = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UsergroupDashTableAdapter>())
                    {
                        DataTable dt = transaction.ExecuteQuery(query, a);
                        return dt;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Collects the LPs the group would gain: LPs of the given dashboards the group does not
        /// already hold, without duplicates, minus those already in UsergroupLP. Example: D1 has A
        /// and B, D2 has B and C, and the group holds D2 and has B in UsergroupLP. D1 gives A and
        /// B, D2 gives nothing, and removing B leaves [A]. Returns null when nothing is left.
        /// </summary>
        private List<string> GetDependentLPsAdd_UG(List<string> dashNames, string usergroupName)
        {
            if (dashNames != null && dashNames.Count > 0)
            {
                using (TransactionReference transaction = new TransactionReference())
                {
                    using (eXPorter2DataSets.ds2TableAdapters.UsergroupDashTableAdapter a = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UsergroupDashTableAdapter>())
                    {

                        List<string> lpNames = new List<string>();
                        // One query per dashboard, all sharing the same transaction and adapter.
                        foreach (string name in dashNames)
                        {
                            string query = string.Format(
        @"SELECT DISTINCT LP.LPName FROM LP INNER JOIN DashLP ON LP.LPName = DashLP.LPName INNER JOIN Dashboard ON DashLP.DashboardName = Dashboard.DashboardName WHERE (Dashboard.DashboardName = '{1}') AND ((SELECT COUNT(*) AS dashCount FROM UsergroupDash AS UsergroupDash_1 WHERE (UsergroupName = '{0}') AND (DashboardName = '{1}')) = 0) ",
                            Common.EscapeValueForSqlQuotes(usergroupName),
                            Common.EscapeValueForSqlQuotes(name));

                            DataTable t_dashLP = transaction.ExecuteQuery(query, a);

                            if (t_dashLP.Rows.Count > 0)
                            {
                                foreach (DataRow r_dashLP in t_dashLP.Rows)
                                {
                                    string lpName = r_dashLP[0].ToString();
                                    // The IndexOf check keeps the list free of duplicates while
                                    // preserving first-seen order.
                                    if (!(lpNames.IndexOf(lpName) >= 0))
                                    {
                                        lpNames.Add(lpName);
                                    }
                                }
                            }
                        }

                        if (lpNames.Count > 0)
                        {
                            //namely only select the LPs that are not included yet in UsergroupLP
                            string query_lp = string.Format(
@"SELECT LPName FROM UsergroupLP WHERE (UsergroupName = '{0}') AND (LPName IN {1}) ",
                                Common.EscapeValueForSqlQuotes(usergroupName),
                                eXPorter2Utils.Utils.ListToStringForSql(lpNames));

                            // Names found here are LPs the group already has, so they are dropped
                            // from the candidates.
                            DataTable t_usergrouplp = transaction.ExecuteQuery(query_lp, a);

                            if (t_usergrouplp.Rows.Count > 0)
                            {
                                foreach (DataRow r_lp in t_usergrouplp.Rows)
                                {
                                    string lpName = r_lp[0].ToString();
                                    if (lpNames.IndexOf(lpName) >= 0)
                                    {
                                        lpNames.Remove(lpName);
                                    }
                                }
                            }

                            if (lpNames.Count > 0)
                            {
                                return lpNames;
                            }
                        }
                    }
                }
            }
            return null;
        }








        /// <summary>
        /// Combines both dependency queries into a UserDashDep for saving. Returns null when
        /// neither gives anything, as with an empty list, since both helpers then return null.
        /// </summary>
        private UserDashDep GetDependentEPDictPairs_UG(List<string> dashNames, string groupName)
        {

            UserDashDep userDashDep = new UserDashDep();

            DataTable dt = this.GetDependentEPsAdd_UG(dashNames, groupName);

            if (dt != null && dt.Rows.Count > 0)
            {                
                List<EPDictPair> dependentData = new List<EPDictPair>(dt.Rows.Count);
                foreach (DataRow r in dt.Rows)
                {
                    string epName = r["EPName"].ToString();
                    string dictName = r["DictName"].ToString();

                    dependentData.Add(new EPDictPair(epName, dictName));
                }

                userDashDep.epDictPairs = dependentData;
            }

            userDashDep.lpNames = this.GetDependentLPsAdd_UG(dashNames, groupName);

            if ((userDashDep.epDictPairs != null && userDashDep.epDictPairs.Count > 0) ||
                (userDashDep.lpNames != null && userDashDep.lpNames.Count > 0))
            {
                return userDashDep;
            }

            return null;
        }




        /// <summary>
        /// The name is misleading. Actuall check dependencies and initialize widget state
        /// 1. At least 1 dash selected
        ///    + GetDependentEPsAdd_UG: if some result is there: SecurityAddLPDashCtrl1.Show();
        ///    + GetDependentLPsAdd_UG: if some result is there: SecurityAddDashCtrl1.Show();
        /// 2. No dashes selected => hide both
        /// </summary>
        private void CheckDependencyAdd_UG()
        {
            List<string> dashNames = volatileGroupDashNames;

            bool hideEP = false;
            bool hideLP = false;

            // Each call reruns the queries: one EP query, one LP query per dashboard in the list
            // and one UsergroupLP lookup, on every Add or Remove.
            if (dashNames != null && dashNames.Count > 0)
            {
                DataTable t_dashProviders = GetDependentEPsAdd_UG(dashNames, this.Parameters.groupName);

                if (t_dashProviders != null && t_dashProviders.Rows.Count > 0)
                {
                    // A sub-control receives the group name and its raw result, and each panel is
                    // hidden only when its own query gives nothing.
                    SecurityAddLPDashCtrl1.Show(this.Parameters.groupName, true, t_dashProviders);
                }
                else
                {
                    hideEP = true;
                }

                List<string> lpNames = GetDependentLPsAdd_UG(dashNames, this.Parameters.groupName);
                if (lpNames != null && lpNames.Count > 0)
                {
                    SecurityAddDashCtrl1.Show(this.Parameters.groupName, true,lpNames);
                }
                else
                {
                    hideLP = true;
                }
            }
            else
            {
                hideEP = true;
                hideLP = true;
            }

            if (hideEP)
            {
                SecurityAddLPDashCtrl1.Hide();
            }

            if (hideLP)
            {
                SecurityAddDashCtrl1.Hide();
            }
        }


        /// <summary>
        /// Recomputes the dependencies for the final list and passes them with the list to
        /// AssignDashToGroup, then leaves. With an empty list the dependency object is null. On an
        /// error the alert is shown and the page stays.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> dashNames = volatileGroupDashNames;
                UserDashDep userDashDep = this.GetDependentEPDictPairs_UG(dashNames, this.Parameters.groupName);
                CManagerDashboard.AssignDashToGroup(dashNames,
                    this.Parameters.groupName,
                    userDashDep);
                this.GoBack();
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
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Dropping the Session list makes the next read reload the group's stored assignment.
        /// </summary>
        private void Clear()
        {
            volatileGroupDashNames = null;
        }

        /// <summary>
        /// Clears the working list before leaving so a later visit starts from stored data, then
        /// redirects to the first security step with the same parameters; Redirect with true ends
        /// the current response.
        /// </summary>
        private void GoBack()
        {
            Clear();
            HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(SecurityStep1Dash.GetRedirectAddress((SecurityStep1DashParams)this.Parameters), true);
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
}
