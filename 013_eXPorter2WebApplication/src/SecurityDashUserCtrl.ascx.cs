/*
 * Lets a page edit which dashboards are assigned directly to one user, using a working list of
 * dashboard names kept in session under a key tied to the page's unique string and seeded from the
 * database on first read. The available and selected grids both load the full dashboard list and
 * split it with opposite row filters built from that list, so Add and Remove only change the list
 * and rebind. Each change re-runs two checks: the EPs and LPs the newly assigned dashboards rely
 * on, and the owned dashboards that would be dropped, which disable OK. OK saves the list with its
 * dependencies, and both OK and Cancel clear the session entry before redirecting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using System.Data;

namespace eXPorter2WebApplication
{
    public partial class SecurityDashUserCtrl : eXPorter2Controls.eControl
    {
        /// <summary>
        /// The three data delegates are set on every request, postbacks included, so each grid has
        /// its source whenever it binds; the reset and first bind run only on the initial GET.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            GridViewDashAvail.GetDataTableDelegate = GetDataTableAvail;
            GridViewDashSel.GetDataTableDelegate = GetDataTableSel;
            GridViewDashAssignedByGroup.GetDataTableDelegate = GetDataTableAssignedByGroup;

            if (!this.IsPostBack)
            {
                // Clearing first drops any list left in session by an earlier visit with the same
                // key, so the first read below reseeds it from the database.
                Clear();
                MyDataBind();

                this.Page.SetFocus(TextBoxUserName);
            }
        }

        /// <summary>
        /// Requires the hosting page to be a SecurityDashUser; any other page makes the cast throw.
        /// </summary>
        private SecurityDashUserParams Parameters { get { return ((SecurityDashUser)this.Page).Parameters; } }

        private void MyDataBind()
        {
            if (Parameters != null)
                MyDataBind(Parameters.userName);
        }

        /// <summary>
        /// The grids bind through their delegates, so the Add and Remove buttons can only be
        /// enabled after binding, once the filtered tables show whether either side is empty.
        /// </summary>
        private void MyDataBind(string username)
        {
            GridViewDashAvail.MyDataBind();
            GridViewDashSel.MyDataBind();
            GridViewDashAssignedByGroup.MyDataBind();

            // User name and full name are filled only when the user is found; otherwise the text
            // boxes keep their current values.
            ds1.UserRow lUser = CManagerUsers.GetUser(username);
            if (lUser != null)
            {
                TextBoxUserName.Text = lUser.UserName;
                TextBoxFullName.Text = lUser.FullName;
            }

            ButtonAdd.Enabled = !GridViewDashAvail.IsTableEmpty;
            ButtonRemove.Enabled = !GridViewDashSel.IsTableEmpty;
        }

        /// <summary>
        /// Handlers change the returned list in place and never call the setter; the edits last
        /// because the list is the object held in session, and nothing reaches the database until
        /// OK.
        /// </summary>
        private List<string> volatileUserDashNames
        {
            get
            {
                List<string> lValue =
                    Session[WebLogic.oldWSKeys.SecurityDash_volatileUsers + ((SecurityDashUser)(this.Page)).GetUniqueString()] as List<string>;
                // A missing entry means a first read after Clear, so the list is reloaded with the
                // dashboards assigned to this user alone and stored, making later reads return
                // that same instance.
                if (lValue == null)
                {
                    lValue = CManagerDashboard.GetDashNamesAssignedToUserOnly(Parameters.userName);
		    volatileUserDashNames = lValue;
                }
                return lValue;
            }
            set
            {
                // Setting null removes the entry, so the next read reseeds from the database
                // instead of returning an empty list.
                if (value == null)
                    Session.Remove(WebLogic.oldWSKeys.SecurityDash_volatileUsers + ((SecurityDashUser)(this.Page)).GetUniqueString());
                else
                    Session[WebLogic.oldWSKeys.SecurityDash_volatileUsers + ((SecurityDashUser)(this.Page)).GetUniqueString()] = value;
            }
        }

        /// <summary>
        /// Available dashboards are the whole list minus the working list; for example, with a
        /// working list of A and B the filter excludes those two names.
        /// </summary>
        private DataTable GetDataTableAvail()
        {
            dsViewDash.ViewDashboardDataTable dt = CManagerDashboard.GetWholeDashboardList();
            this.GridViewDashAvail.IDFieldName = dt.DashboardNameColumn.ColumnName;

            List<string> lVolatileDashNames = volatileUserDashNames;
            if (lVolatileDashNames.Count > 0)
            {
                GridViewDashAvail.RowFilter = string.Format("{0} NOT IN {1}",
                        Common.EscapeValueForSqlQuotes(dt.DashboardNameColumn.ColumnName), Utils.ListToStringForSql(lVolatileDashNames));
            }
            else
            {
                // An empty working list leaves no names to exclude, so the filter is cleared and
                // every dashboard is shown as available.
                GridViewDashAvail.RowFilter = null;
            }
            return dt;
        }

        /// <summary>
        /// Mirror of the available source: the same whole list, filtered with IN instead of NOT IN,
        /// so every dashboard appears in exactly one of the two grids.
        /// </summary>
        private DataTable GetDataTableSel()
        {
            dsViewDash.ViewDashboardDataTable dt = CManagerDashboard.GetWholeDashboardList();
            this.GridViewDashSel.IDFieldName = dt.DashboardNameColumn.ColumnName;

            List<string> lVolatileDashNames = volatileUserDashNames;
            if (lVolatileDashNames.Count > 0)
            {
                GridViewDashSel.RowFilter = string.Format("{0} IN {1}",
                        Common.EscapeValueForSqlQuotes(dt.DashboardNameColumn.ColumnName), Utils.ListToStringForSql(lVolatileDashNames));
            }
            else
            {
                // An empty name list cannot form an IN filter, so no table is returned; returning
                // the unfiltered list would show every dashboard as selected.
                return null;
            }
            return dt;
        }

        /// <summary>
        /// Dashboards the user gets through groups are shown for reference only; they play no part
        /// in the working list or the filters.
        /// </summary>
        private DataTable GetDataTableAssignedByGroup()
        {
            dsViewDash.ViewDashAvailViaGroupDataTable dt = CManagerDashboard.GetViewDashAvailViaGroup(Parameters.userName); 
            return dt;
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> lSelValues = GridViewDashAvail.GetSelectedValuesFromCurrentPage();

                List<string> lVolatileDashNames = volatileUserDashNames;
                foreach (string lSelValue in lSelValues)
                {
                    // Skipping names already present keeps the list free of duplicates even if a
                    // name is selected twice.
                    if (lVolatileDashNames.IndexOf(lSelValue) < 0)
                    {
                        lVolatileDashNames.Add(lSelValue);
                    }
                }

                // The other grid's selection is cleared before rebinding so checked rows do not
                // carry over after their row sets change.
                GridViewDashSel.ClearSelection();
                MyDataBind();


                // Both dependency checks run after every change because they read the whole
                // working list, not just the names just moved.
                CheckDependencyAdd_U();
                CheckDependencyRemove();

            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonAdd);
            }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {

                List<string> lSelValues = GridViewDashSel.GetSelectedValuesFromCurrentPage();

                List<string> lVolatileDashNames = volatileUserDashNames;
                foreach (string lSelValue in lSelValues)
                {
                    // Names not in the list are ignored, since List.Remove returns false and
                    // changes nothing.
                    lVolatileDashNames.Remove(lSelValue);
                }

                GridViewDashAvail.ClearSelection();
                MyDataBind();

                CheckDependencyAdd_U();
                CheckDependencyRemove();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonRemove);

            }
        }

        /// <summary>
        /// Returns the LPs the user would need through dashboards not yet assigned to them and not
        /// owned by them, minus LPs they already hold directly or own; null when none remain.
        /// </summary>
        private static List<string> GetDependentLPsAdd_U(List<string> dashNames, string userName)
        {
            if (dashNames != null && dashNames.Count > 0)
            {
                using (TransactionReference lRef = new TransactionReference())
                {
                    using (eXPorter2DataSets.ds2TableAdapters.UserDashTableAdapter lAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserDashTableAdapter>())
                    {
                        List<string> lCannotRemoveLPs = new List<string>();
                        foreach (string dashName in dashNames)
                        {
                            // The UserDash subquery yields no rows for a dashboard already
                            // assigned to the user, so only new assignments add LPs.
                            string lQuery = string.Format("SELECT DISTINCT LP.LPName "
                                + "FROM LP INNER JOIN "
                                + "DashLP ON LP.LPName = DashLP.LPName INNER JOIN "
                                + "Dashboard ON DashLP.DashboardName = Dashboard.DashboardName LEFT OUTER JOIN "
                                + "OwnershipDashboard ON Dashboard.DashboardName = OwnershipDashboard.DashboardName "
                                + "WHERE (Dashboard.DashboardName = '{1}') AND (OwnershipDashboard.UserName <> '{0}') "
                                + "AND ((SELECT     COUNT(*) AS dashCount FROM UserDash AS UserDash_1 WHERE (UserName = '{0}') AND (DashboardName = '{1}')) = 0)",
                               Common.EscapeValueForSqlQuotes(userName), Common.EscapeValueForSqlQuotes(dashName));
                            DataTable lResult = lRef.ExecuteQuery(lQuery, lAdapter);
                            if (lResult.Rows.Count > 0)
                            {
                                foreach (DataRow dr in lResult.Rows)
                                {
                                    string lLPName = dr[0].ToString();
                                    // The same LP can be linked to several dashboards, so the
                                    // membership check keeps each name once.
                                    if (lCannotRemoveLPs.IndexOf(lLPName) < 0)
                                        lCannotRemoveLPs.Add(lLPName);
                                }
                            }
                        }

                        if (lCannotRemoveLPs.Count > 0) // exclude those LPs that are explicitly assigned through users
                        {
                            // Example: if L1 and L2 were collected and the user has L1 in UserLP,
                            // only L2 is left.
                            string lQuery = string.Format("SELECT UserLP.LPName FROM UserLP WHERE (UserName = '{0}') AND (LPName IN {1}) UNION "
                                      + "SELECT OwnershipLP.LPName FROM OwnershipLP WHERE (UserName = '{0}') AND (LPName IN {1})",
                                      Common.EscapeValueForSqlQuotes(userName), Utils.ListToStringForSql(lCannotRemoveLPs));

                            DataTable lResult = lRef.ExecuteQuery(lQuery, lAdapter);
                            if (lResult.Rows.Count > 0)
                            {
                                foreach (DataRow dr in lResult.Rows)
                                {
                                    string lLPName = dr[0].ToString();
                                    if (lCannotRemoveLPs.IndexOf(lLPName) >= 0)
                                        lCannotRemoveLPs.Remove(lLPName);
                                }
                            }
                        }

                        if (lCannotRemoveLPs.Count > 0)
                        {
                            return lCannotRemoveLPs;
                        }
                    }
                }
            }
            // Null is returned both for an empty or null name list and when no LP remains, so
            // callers must test for null and for zero rows.
            return null;
        }

        /// <summary>
        /// Same rules as the LP lookup, applied to EPs reached through LP lines and reports, and
        /// skipping EPs the user has already been given or owns; returns EP name and dictionary
        /// pairs, or null for an empty list.
        /// </summary>
        private static DataTable GetDependentEPsAdd_U(List<string> dashNames, string userName)
        {
            if (dashNames != null && dashNames.Count > 0)
            {
                // One query covers the whole name list. The UserDash subquery is checked for each
                // dashboard row, so only dashboards not yet assigned to the user contribute EPs,
                // like the per-dashboard check in the LP query.
                string lQuery = string.Format("SELECT DISTINCT EP.EPName, Report.DictName "
                        + "FROM LPLineParamEP INNER JOIN "
                        + "LPLine ON LPLineParamEP.IDLPLine = LPLine.IDLPLine INNER JOIN "
                        + "Report ON LPLineParamEP.IDReport = Report.IDReport INNER JOIN "
                        + "EP ON Report.IDReport = EP.IDReport INNER JOIN "
                        + "LP ON LPLine.LPName = LP.LPName INNER JOIN "
                        + "DashLP ON LP.LPName = DashLP.LPName INNER JOIN "
                        + "Dashboard ON DashLP.DashboardName = Dashboard.DashboardName LEFT OUTER JOIN "
                        + "OwnershipDashboard ON Dashboard.DashboardName = OwnershipDashboard.DashboardName LEFT OUTER JOIN "
                        + "OwnershipEP ON Report.IDReport = OwnershipEP.EPIDReport "
                        + "WHERE (Dashboard.DashboardName IN {1}) AND (OwnershipDashboard.UserName <> '{0}') AND (OwnershipEP.UserName <> '{0}') "
                        + "AND ((SELECT COUNT(*) AS epCount FROM UserEP AS UserEP_1 WHERE (UserName = '{0}') AND (EPIDReport = Report.IDReport)) = 0) "
                        + "AND  ((SELECT COUNT(*) AS dashCount FROM UserDash AS UserDash_1 WHERE (UserDash_1.UserName = '{0}') AND (UserDash_1.DashboardName = Dashboard.DashboardName)) = 0)",
                        Common.EscapeValueForSqlQuotes(userName), Utils.ListToStringForSql(dashNames));
                using (TransactionReference lRef = new TransactionReference())
                {
                    using (eXPorter2DataSets.ds2TableAdapters.UserDashTableAdapter lAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserDashTableAdapter>())
                    {
                        DataTable lResult = lRef.ExecuteQuery(lQuery, lAdapter);
                        return lResult;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Collects both kinds of dependency into one object for saving; null means the new
        /// assignments need nothing extra.
        /// </summary>
        public static UserDashDep GetDependentEPDictPairs_U(List<string> dashNames, string userName)
        {
            UserDashDep lUserDashDep = new UserDashDep();
            DataTable dt = GetDependentEPsAdd_U(dashNames, userName);
            if (dt != null && dt.Rows.Count > 0)
            {
                List<EPDictPair> lEPDictPairs = new List<EPDictPair>(dt.Rows.Count);
                string epName;
                string dictName;
                foreach (DataRow dr in dt.Rows)
                {
                    epName = dr["EPName"].ToString();
                    dictName = dr["DictName"].ToString();

                    lEPDictPairs.Add(new EPDictPair(epName, dictName));
                }
                lUserDashDep.epDictPairs = lEPDictPairs;
            }

            // The LP query runs separately from the EP query, so the two result sets can each be
            // empty independently.
            lUserDashDep.lpNames = GetDependentLPsAdd_U(dashNames, userName);

            // The object is returned only if at least one of its lists has entries; otherwise the
            // caller gets null.
            if (((lUserDashDep.epDictPairs != null && lUserDashDep.epDictPairs.Count > 0) ||
                    (lUserDashDep.lpNames != null && lUserDashDep.lpNames.Count > 0)))
            {
                return lUserDashDep;
            }
            return null;
        }

        /// <summary>
        /// Each dependency panel is shown when its lookup finds rows and hidden otherwise; both are
        /// hidden when the working list is empty.
        /// </summary>
        private void CheckDependencyAdd_U()
        {
            List<string> lVolatileDashNames = volatileUserDashNames;
            bool lMustHideLPDep = false;
            bool lMustHideDep = false;

            if (lVolatileDashNames != null && lVolatileDashNames.Count > 0)
            {
                DataTable epDict = GetDependentEPsAdd_U(lVolatileDashNames, Parameters.userName);
                if (epDict != null && epDict.Rows.Count > 0)
                {
                    // The EP table is passed on as returned, with its EPName and DictName columns.
                    SecurityAddLPDashCtrl1.Show(Parameters.userName, false, epDict);
                }
                else
                {
                    lMustHideLPDep = true;
                }

                List<string> lCannotRemoveLPs = GetDependentLPsAdd_U(lVolatileDashNames, Parameters.userName);
                if (lCannotRemoveLPs != null && lCannotRemoveLPs.Count > 0)
                {
                    SecurityAddDashCtrl1.Show(Parameters.userName, false, lCannotRemoveLPs);
                }
                else
                {
                    lMustHideDep = true;
                }
            }
            else
            {
                lMustHideLPDep = true;
                lMustHideDep = true;
            }

            if (lMustHideLPDep)
                SecurityAddLPDashCtrl1.Hide();
            if (lMustHideDep)
                SecurityAddDashCtrl1.Hide();
        }

        /// <summary>
        /// Rebuilds the list of owned dashboards that would lose their assignment; any entry blocks
        /// saving until the user adds them back.
        /// </summary>
        private void CheckDependencyRemove()
        {
            List<string> lCurrSelDashNames = volatileUserDashNames;
            List<CCannotDeallocate> lCannotDeallocate = GetDependencyOnRemove(lCurrSelDashNames, Parameters.userName);


            RepeaterCannotRemove.DataSource = lCannotDeallocate;
            RepeaterCannotRemove.DataBind();

            // OK stays enabled only when no owned dashboard would be dropped, so a save cannot
            // remove one.
            ButtonOK.Enabled = (lCannotDeallocate == null || lCannotDeallocate.Count == 0);

            // The dependency panel is refreshed explicitly so a partial postback from Add or
            // Remove redraws it.
            UpdatePanelDep.Update();
        }

        /// <summary>
        /// Example: a user owning D1 and D2 with a working list of D1 gets one entry, for D2; with
        /// an empty working list no NOT IN clause is added, so every owned dashboard is returned.
        /// </summary>
        private List<CCannotDeallocate> GetDependencyOnRemove(List<string> selDashNames, string userName)
        {
            string lQuery = string.Format("SELECT DashboardName FROM OwnershipDashboard WHERE (UserName = '{0}')", Common.EscapeValueForSqlQuotes(userName));
            if (selDashNames != null && selDashNames.Count > 0)
            {
                lQuery += string.Format(" AND (DashboardName NOT IN {0})", Utils.ListToStringForSql(selDashNames));
            }

            List<CCannotDeallocate> lCannotDeallocate = new List<CCannotDeallocate>();
            using (TransactionReference lRef = new TransactionReference())
            {
                using (eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter lAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter>())
                {
                    DataTable lResult = lRef.ExecuteQuery(lQuery, lAdapter);
                    foreach (DataRow dr in lResult.Rows)
                    {
                        string lDashboard = dr[0].ToString();
                        lCannotDeallocate.Add(new CCannotDeallocate(userName, dr["DashboardName"].ToString(),
                                                                    true, CCannotDeallocate.EObjectType.Security_Dashboard));
                    }
                }
            }

            // Null instead of an empty list tells the caller nothing is blocked; the repeater and
            // the OK check both accept either.
            if (lCannotDeallocate.Count == 0)
                return null;
            
            return lCannotDeallocate;
        }

        /// <summary>
        /// Dependencies are computed again at save time from the current working list, not taken
        /// from what the panels showed.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> lVolatileDashNames = volatileUserDashNames;
                UserDashDep lUserDashDep = GetDependentEPDictPairs_U(lVolatileDashNames, Parameters.userName);

                // The whole working list is sent with the dependency object, which may be null
                // when nothing extra is needed.
                CManagerDashboard.AssignDashToUser(lVolatileDashNames, Parameters.userName, lUserDashDep);

                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonOK);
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
        /// Only the session list is reset; grids and panels are redrawn by the next bind.
        /// </summary>
        private void Clear()
        {
            volatileUserDashNames = null;
        }

        /// <summary>
        /// Clearing first means a later visit to this control starts from database values instead
        /// of leftover edits.
        /// </summary>
        private void GoBack()
        {
            Clear();

            HistoryManager.OnCancelButtonClick();                       

            // The redirect ends the response, so nothing after this line runs.
            Response.Redirect(SecurityStep2Dash.GetRedirectAddress(Parameters), true);

        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing, unlike GetPageTitle,
        /// which passes back whatever the lookup returns.
        /// </summary>
        public string GetMenuTitle()
        {
            string lResult = string.Empty;

            object lMenuTitle = GetLocalResourceObject("MenuTitle");
            if (lMenuTitle != null)
            {
                lResult = lMenuTitle.ToString();
            }

            return lResult;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
