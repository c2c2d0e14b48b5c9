/*
 * Edits which LPs belong to a user group, using two checkbox grids: one for available LPs and one
 * for selected LPs. The working selection is kept in session under a key unique to the hosting
 * page. It is seeded from the group's saved assignment on first read, and it is cleared on the
 * first load and when leaving. Add and Remove change that list, rebind both grids and then rerun
 * the dependency checks. Removals that would orphan a dashboard the group uses are listed and
 * disable OK. OK passes the list and its dependent pairs to AssignLPsToGroup and returns to the
 * step-one LP page.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;

using DataRowView = System.Data.DataRowView;
using ds2TableAdapters = eXPorter2DataSets.ds2TableAdapters;

namespace eXPorter2WebApplication
{
    public partial class SecurityLPGroupCtrl : eControl
    {
        #region eventos
        #region Autonomos de pagina
        protected void Page_Load(object sender, EventArgs e)
        {
            // The delegates are assigned on every request, postbacks included, so they are in
            // place whenever either grid rebinds during this request.
            GridViewLPsAvail.GetDataTableDelegate = this.GetDataTableAvail;
            GridViewLPsSel.GetDataTableDelegate = this.GetDataTableSel;

            if (!this.IsPostBack)
            {
                // Clear drops any selection left in session from an earlier visit, so the first
                // read reloads the group's saved assignment.
                Clear();
                MyDataBind();
                this.Page.SetFocus(TextBoxGroupName);
            }

        }
        #endregion autonomos de pagina

        #region botones
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Only rows ticked on the current grid page are taken, and names already in the
                // selection are skipped. The getter returns the list held in session, so adding to
                // it updates the stored selection without assigning the property again.
                List<string> selValues = GridViewLPsAvail.GetSelectedValuesFromCurrentPage();
                List<string> volatileValues = volatileGroupLPNames;
                foreach (string val in selValues)
                {
                    if (volatileValues.IndexOf(val) < 0)
                    {
                        volatileValues.Add(val);
                    }
                }
                GridViewLPsSel.ClearSelection();
                MyDataBind();
                // Both checks run after every change. The add check looks at the whole working
                // selection, and the remove check compares it with the saved assignment.
                CheckDependencyAdd();
                CheckDependencyRemove();
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", ButtonAdd); }
        }
        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> selValues = GridViewLPsSel.GetSelectedValuesFromCurrentPage();
                List<string> volatileValues = volatileGroupLPNames;
                foreach (string val in selValues)
                {
                    // List.Remove drops the first matching name and ignores names that are not
                    // present.
                    volatileValues.Remove(val);
                }
                GridViewLPsAvail.ClearSelection();
                MyDataBind();
                CheckDependencyAdd();
                CheckDependencyRemove();
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", ButtonRemove); }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> allLPNames = volatileGroupLPNames;

                // The dependent pairs are computed from the full working list, not just the latest
                // changes. If saving throws, GoBack is skipped, so the session selection survives
                // and the user stays on the page with an alert.
                List<EPDictPair> epdictPairs = LPDependencyManager.GetDependentEPDictPairs_Group(allLPNames, Parameters.groupName);
                CManagerLP.AssignLPsToGroup(allLPNames, Parameters.groupName, epdictPairs, true);
                GoBack();
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", ButtonOK); }
        }
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", sender as Control); }
        }
        #endregion botones

        #region Search
        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                // Search rebinds only the available grid; GetDataTableAvail reads the search text
                // itself. Add is disabled when nothing matches.
                GridViewLPsAvail.MyDataBind();
                ButtonAdd.Enabled = !GridViewLPsAvail.IsTableEmpty;
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", sender as Control); }
        }
        #endregion Search
        #endregion eventos

        #region operations
        /// <summary>
        /// The parameters come from the hosting SecurityLPGroup page, so this cast throws if the
        /// control is placed on any other page.
        /// </summary>
        private SecurityLPGroupParams Parameters { get { return ((SecurityLPGroup)this.Page).Parameters; } }

        private void MyDataBind()
        {
            if (Parameters != null)
            {
                // The current type choice is read before the list is rebound and is restored only
                // if that type still exists. Otherwise DataBind leaves the dropdown at its
                // default.
                string selType = ddlLPType.SelectedValue;
                ds1.LPTypeDataTable dtLPType = CManagerLPTypes.GetLPTypes();
                ddlLPType.DataSource = dtLPType;
                ddlLPType.DataTextField = dtLPType.LPTypeNameColumn.ColumnName;
                ddlLPType.DataValueField = dtLPType.LPTypeNameColumn.ColumnName;
                ddlLPType.DataBind();
                if (ddlLPType.Items.FindByValue(selType) != null) ddlLPType.SelectedValue = selType;

                MyDataBind(Parameters.groupName);
            }
        }
        private void MyDataBind(string groupName)
        {
            GridViewLPsAvail.MyDataBind();
            GridViewLPsSel.MyDataBind();

            TextBoxGroupName.Text = groupName;

            ButtonAdd.Enabled = !GridViewLPsAvail.IsTableEmpty;
            ButtonRemove.Enabled = !GridViewLPsSel.IsTableEmpty;
        }
        /// <summary>
        /// The session key joins a fixed prefix with the page's unique string, so separate edits in
        /// one session keep separate lists. Setting null removes the entry, and the next get then
        /// reloads the group's saved assignment.
        /// </summary>
        private List<string> volatileGroupLPNames
        {
            get
            {
                List<string> groups = Session[WebLogic.oldWSKeys.SecurityLP_volatileGroups + ((SecurityLPGroup)this.Page).GetUniqueString()] as List<string>;
                if (groups==null)
                {
                    groups = CManagerLP.GetLPNamesAssignedToGroup(Parameters.groupName);
                    this.volatileGroupLPNames = groups;
                }
                return groups;
            }
            set
            {
                if (value == null)
                {
                    Session.Remove(WebLogic.oldWSKeys.SecurityLP_volatileGroups + ((SecurityLPGroup)this.Page).GetUniqueString());
                }
                else
                {
                    Session[WebLogic.oldWSKeys.SecurityLP_volatileGroups + ((SecurityLPGroup)this.Page).GetUniqueString()] = value;
                }
            }
        }
        
        /// <summary>
        /// Builds a row filter over the full LP list from up to three clauses joined with AND: a
        /// name LIKE the search text, a type equal to the dropdown value, and a name NOT IN the
        /// working selection. For example, search "ab", type "T" and a non-empty selection give
        /// name LIKE '%ab%' AND type='T' AND name NOT IN the list. With no clauses the filter stays
        /// null.
        /// </summary>
        private DataTable GetDataTableAvail()
        {
            dsViewLP.ViewLPListDataTable dt = CManagerLP.GetWholeLPList();
            GridViewLPsAvail.IDFieldName = dt.LPNameColumn.ColumnName;

            List<string> volatileValues = volatileGroupLPNames;
            string searchTxt = TextBoxSearch.Text.Trim();
            // typeStr is null only when the dropdown has no selected item.
            string typeStr = ddlLPType.SelectedIndex>=0 ? ddlLPType.SelectedValue : null;

            string filter = null;

            if (searchTxt.Length > 0)
            {
                filter = String.Format("{0} LIKE '%{1}%'", dt.LPNameColumn.ColumnName, Common.EscapeValueForSqlLike(searchTxt));
            }
            if (typeStr!=null)
            {
                // The filter starts empty for the first clause and gets " AND " before each later
                // clause, so every clause is joined exactly once.
                if (filter == null) filter = String.Empty;
                else filter += " AND ";

                filter += String.Format("{0}='{1}'", dt.LPTypeNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(typeStr));
            }
            if (volatileValues.Count > 0)
            {
                if (filter == null) filter = String.Empty;
                else filter += " AND ";

                filter += String.Format("{0} NOT IN {1}", dt.LPNameColumn.ColumnName, Utils.ListToStringForSql(volatileValues));
            }
            GridViewLPsAvail.RowFilter = filter;

            return dt;
        }
        /// <summary>
        /// With an empty selection this returns null instead of a table and leaves RowFilter as it
        /// was. Otherwise it limits the full list to the selected names.
        /// </summary>
        private DataTable GetDataTableSel()
        {
            dsViewLP.ViewLPListDataTable dt = CManagerLP.GetWholeLPList();
            GridViewLPsSel.IDFieldName = dt.LPNameColumn.ColumnName;

            List<string> volatileValues = volatileGroupLPNames;
            if (volatileValues.Count > 0)
            {
                GridViewLPsSel.RowFilter = String.Format("{0} IN {1}", Common.EscapeValueForSqlQuotes(dt.LPNameColumn.ColumnName), Utils.ListToStringForSql(volatileValues));
            }
            else
            {
                return null;
            }

            return dt;
        }
        #endregion operations

        #region Gestor de dependencias
        /// <summary>
        /// Shows the add-dependency control with the group name and the dependent rows when there
        /// are any. It hides the control when there are none or when the selection is empty.
        /// </summary>
        private void CheckDependencyAdd()
        {
            List<string> selectedLPNames = this.volatileGroupLPNames;
            bool hide = false;
            if (selectedLPNames!=null && selectedLPNames.Count>0)
            {
                DataTable dt = LPDependencyManager.GetDependentEPsAdd_Group(selectedLPNames, Parameters.groupName);
                if (dt != null && dt.Rows.Count > 0)
                {
                    SecurityAddLPDashCtrl1.Show(Parameters.groupName, true, dt);
                }
                else
                {
                    hide = true;
                }
            }
            else
            {
                hide = true;
            }
            if (hide)
            {
                SecurityAddLPDashCtrl1.Hide();
            }
        }
        /// <summary>
        /// The removed names are those saved for the group but absent from the working list. For
        /// example, saved [A,B,C] and working [B,D] give [A,C].
        /// </summary>
        private void CheckDependencyRemove()
        {
            List<string> selNames = this.volatileGroupLPNames;
            List<string> allNames = CManagerLP.GetLPNamesAssignedToGroup(Parameters.groupName);
            List<string> remNames = new List<string>(allNames);
            foreach (string selName in selNames)
            {
                remNames.Remove(selName);
            }

            {
                List<CCannotDeallocate> cCannotDeallocateList = this.GetDependencyOnRemove(selNames, remNames, Parameters.groupName);
                RepeaterCannotRemove.DataSource = cCannotDeallocateList;
                RepeaterCannotRemove.DataBind();

                // OK stays enabled only when nothing blocks a removal. GetDependencyOnRemove
                // returns null for that case, and both null and an empty list count as clear.
                this.ButtonOK.Enabled = (cCannotDeallocateList == null || cCannotDeallocateList.Count == 0);
                // The dependency panel is refreshed explicitly so that the new repeater contents
                // reach the browser in the partial postback.
                UpdatePanelDep.Update();
            }
        }
        /// <summary>
        /// For each removed LP, this collects the dashboards linked to it in DashLP and narrows
        /// them to those the group holds in UsergroupDash. It then adds one blocking entry per
        /// remaining dashboard. All queries share one TransactionReference and one adapter.
        /// </summary>
        private List<CCannotDeallocate> GetDependencyOnRemove(List<string> selLPNames, List<string> remLPNames, string groupName)
        {
            List<CCannotDeallocate> cCannotDeallocateList = new List<CCannotDeallocate>();
            using (TransactionReference tr = new TransactionReference())
            {
                using (ds2TableAdapters.UserEPTableAdapter ada2 = AdapterManager.Create<ds2TableAdapters.UserEPTableAdapter>())
                {
                    foreach (string remLPName in remLPNames)
                    {
                        List<string> dashNames = new List<string>();
                        string sdash1 = String.Format("SELECT DashboardName FROM DashLP WHERE (LPName = '{0}')", Common.EscapeValueForSqlQuotes(remLPName));
                        DataTable dash1 = tr.ExecuteQuery(sdash1, ada2);
                        foreach (DataRow row1 in dash1.Rows)
                        {
                            string name = row1[0].ToString();
                            // The names are deduplicated so each dashboard appears once in the IN
                            // list of the second query.
                            if (dashNames.IndexOf(name) < 0)
                            {
                                dashNames.Add(name);
                            }
                        }
                        if (dashNames.Count > 0)
                        {
                            string sdash2 = String.Format("SELECT UsergroupDash.DashboardName FROM UsergroupDash WHERE (UsergroupName = '{0}') AND (DashboardName IN {1})",Common.EscapeValueForSqlQuotes(groupName), Utils.ListToStringForSql(dashNames));
                            DataTable dash2 = tr.ExecuteQuery(sdash2, ada2);
                            // The same list is reused: it is cleared and refilled with only the
                            // dashboards this group holds.
                            dashNames.Clear();
                            foreach (DataRow row2 in dash2.Rows)
                            {
                                string name = row2[0].ToString();
                                if (dashNames.IndexOf(name) < 0)
                                {
                                    dashNames.Add(name);
                                }
                            }
                            foreach (string dashName in dashNames)
                            {
                                cCannotDeallocateList.Add(new CCannotDeallocateBecauseDashUses(groupName, remLPName, false, CCannotDeallocate.EObjectType.dashboard, dashName));
                            }
                        }
                    }
                }
            }
            // Returns null rather than an empty list when nothing blocks.
            if (cCannotDeallocateList.Count == 0) return null;
            return cCannotDeallocateList;
        }
        #endregion Gestor de dependencias

        private void Clear()
        {
            this.volatileGroupLPNames = null;
        }
        /// <summary>
        /// The session selection is cleared before the redirect so it does not outlive the edit.
        /// Redirect with true ends the response, so nothing after it runs.
        /// </summary>
        private void GoBack()
        {
            this.Clear();
            WebLogic.HistoryManager.OnCancelButtonClick();
            // The cast requires SecurityLPGroupParams to be a SecurityStep1LPParams, and the same
            // parameters carry the user back to the step-one LP page.
            this.Response.Redirect(SecurityStep1LP.GetRedirectAddress((SecurityStep1LPParams)Parameters), true);
        }
        #region public methods
        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing, whereas GetPageTitle can
        /// return null.
        /// </summary>
        public string GetMenuTitle()
        {
            string str = String.Empty;
            object oStr = GetLocalResourceObject("MenuTitle");
            if (oStr != null) str = oStr.ToString();
            return str;
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion public methods
    }
}
