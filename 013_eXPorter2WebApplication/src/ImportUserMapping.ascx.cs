/*
 * Lets an administrator map each user and usergroup being imported to a target name before the
 * import continues. On first load it reads the UserImportSettings stored in session under the
 * wizard index and fills one grid row per item. Each row's RowDataBound then fills a drop-down
 * with existing names plus names the import will create, and preselects a match taken from the
 * UserMapSettings maps. On Import the chosen names are written back into those maps, keyed by
 * lowercased original name, and the page moves to the next step. Grid rows and settings items are
 * matched only by position, so binding and saving depend on the same list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2Logic.exportImport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using System.Data;
using eXPorter2Utils;
using eXPorter2Configuration;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public partial class ImportUserMappingCtrl : eXPorter2Controls.eControl
    {
        /// <summary>
        /// Read from the hosting ImportUserMapping page, which owns the query parameters; Page_Load
        /// treats null as a reason to leave.
        /// </summary>
        private ImportParamsUserMapping Parameters { get { return (this.Page as ImportUserMapping).Parameters; } }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no session index to read settings from, so the control
            // redirects to the main panel.
            if (Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }
            // Binding runs only on the first request, so a postback does not rebind the grids over
            // the drop-down choices that ButtonImport_Click reads.
            if (!IsPostBack)
            {
                MyDataBind();
                SetTitle();
            }
        }

        private void SetTitle() // from Language Packs
        {
            string key = string.Empty;
            object res = null;
            // Chooses the title resource key from the import type: Dict, EP, LP or Dashboard.
            if (Parameters.importType == EImportType.Dict)
            {
                key = "ImportDictsTitle";
            }
            else if (Parameters.importType == EImportType.EP)
            {
                key = "ImportEPsTitle";
            }
            else if (Parameters.importType == EImportType.LP)
            {
                key = "ImportLPsTitle";
            }
            else if (Parameters.importType == EImportType.Dashboard)
            {
                key = "ImportDashboardsTitle";
            }
            res = GetLocalResourceObject(key);
            if (res != null)
            {
                string text = res.ToString();
                // BaseType is used because the page type at run time is the class ASP.NET
                // generates from the markup, which derives from the ImportUserMapping code-behind
                // class.
                text = Parameters.FillStepInfo(text, this.Page.GetType().BaseType);
                LabelTitle.Text = text;
            }
        }

        /// <summary>
        /// Fetched again from session on each access, under the wizard index from Parameters; holds
        /// the user and usergroup items being imported.
        /// </summary>
        private UserImportSettings sessionUserImportSettings
        {
            get
            {
                return SessionSettingsManager<UserImportSettings>.GetFromSession(Parameters.index);
            }
        }

        /// <summary>
        /// Holds userMap and usergroupMap, keyed by lowercased original name; a null value makes
        /// row binding fall back to the original name.
        /// </summary>
        private UserMapSettings sessionUserMapSettings
        {
            get
            {
                return SessionSettingsManager<UserMapSettings>.GetFromSession(Parameters.index);
            }
        }

        private void MyDataBind()
        {
            {
                UserImportSettings importSettings = this.sessionUserImportSettings;

                // One row per userItems entry, in list order; RowDataBound and ButtonImport_Click
                // use the grid row index to find the matching item again.
                DataTable dtUsers = new DataTable();
                dtUsers.Columns.Add("UserName");
                dtUsers.Columns.Add("UsergroupName");
                foreach (var item in importSettings.userItems)
                {
                    DataRow dr = dtUsers.NewRow();
                    dr["UserName"] = item.xusUserImport.userName;
                    dr["UsergroupName"] = item.xusUserImport.usergroup;
                    dtUsers.Rows.Add(dr);
                }
                GridViewUsers.DataSource = dtUsers;
                GridViewUsers.DataBind();

                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("UsergroupName");
                    foreach (var item in importSettings.usergroupItems)
                    {
                        DataRow dr = dt.NewRow();
                        dr["UsergroupName"] = item.xusUsergroupImport.usergroupName;
                        dt.Rows.Add(dr);
                    }
                    GridViewUsergroups.DataSource = dt;
                    GridViewUsergroups.DataBind();
                }

                {
                    // A warning stored on the base ImportSettings for the same index is shown by
                    // making both warning table rows visible.
                    ImportSettings baseSettings =
                            SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
                    if (baseSettings.warningMsg != null)
                    {
                        LabelWarning.Text = baseSettings.warningMsg;
                        TrWarning1.Visible = true;
                        TrWarning2.Visible = true;
                    }
                }
            }
        }

        #region Data Helpers

        private eXPorter2Controls.eDropDownList GetDDLUser(GridViewRow row)
        {
            return row.FindControl("ddlUser") as eXPorter2Controls.eDropDownList;
        }

        private eXPorter2Controls.eDropDownList GetDDLUsergroup(GridViewRow row)
        {
            return row.FindControl("ddlUserGroup") as eXPorter2Controls.eDropDownList;
        }

        #endregion

        #region Binding rows

        protected void GridViewUsers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows have RowIndex -1 and carry no item, so only data rows are
            // filled.
            if (e.Row.RowIndex >= 0)
            {
                UserImportSettings importSettings = this.sessionUserImportSettings;
                UserMapSettings mapSettings = this.sessionUserMapSettings;

                UserImportItem item = importSettings.userItems[e.Row.RowIndex];
                DropDownList ddlUser = GetDDLUser(e.Row);
                // Each data row builds its own name list, so existing users are queried again for
                // every row.
                List<string> existingAndFutureUserNames = GetExistingAndFutureUserNames();
                ddlUser.DataSource = existingAndFutureUserNames;
                ddlUser.DataBind();
                
                string orgName = item.xusUserImport.userName;
                string lowerOrgName = orgName.ToLower();
                
                string resolvedUserName = null;
                // Preselection happens only when the lowercased original name is a key in userMap;
                // otherwise the drop-down keeps its default selection.
                if (mapSettings.userMap.TryGetValue(lowerOrgName, out resolvedUserName))
                {
                    string userToSelect = null;
                    // A resolved name wins and a null entry falls back to the original name; for
                    // example an item named "Admin" with userMap["admin"] = null selects a list
                    // entry "admin" if one exists.
                    if (resolvedUserName != null)
                    {
                        userToSelect = resolvedUserName;
                    }
                    else
                    {
                        userToSelect = orgName;
                    }
                    // Matching ignores case and takes the first hit, so the drop-down is set to
                    // the list's own spelling; with no match nothing is selected.
                    var selection = existingAndFutureUserNames.Where(u => u.Equals(userToSelect, StringComparison.InvariantCultureIgnoreCase));
                    if (selection.Count() > 0)
                    {
                        ddlUser.SelectedValue = selection.First();
                    }
                }
            }
        }

        protected void GridViewUsergroups_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowIndex >= 0)
            {
                UserImportSettings importSettings = this.sessionUserImportSettings;
                UserMapSettings mapSettings = this.sessionUserMapSettings;
                
                // Same flow as the user rows, applied to usergroupItems and usergroupMap.
                UsergroupImportItem item = importSettings.usergroupItems[e.Row.RowIndex];
                DropDownList ddlUsergroup = GetDDLUsergroup(e.Row);
                List<string> existingAndFutureUsergroupNames = GetExistingAndFutureUserGroupNames();
                ddlUsergroup.DataSource = existingAndFutureUsergroupNames;
                ddlUsergroup.DataBind();

                string orgName = item.xusUsergroupImport.usergroupName;
                string lowerOrgName = orgName.ToLower();

                string resolvedUsergroupName = null;
                if (mapSettings.usergroupMap.TryGetValue(lowerOrgName, out resolvedUsergroupName))
                {
                    string usergroupToSelect = null;
                    // Unlike users, a null map entry falls back to the original group name only
                    // when canAutomapGroups is set; otherwise usergroupToSelect stays null and
                    // nothing is preselected.
                    if (resolvedUsergroupName != null)
                    {
                        usergroupToSelect = resolvedUsergroupName;
                    }
                    else if (Parameters.canAutomapGroups)
                    {
                        usergroupToSelect = orgName;
                    }
                    if (usergroupToSelect != null)
                    {
                        var selection = existingAndFutureUsergroupNames.Where(u => u.Equals(usergroupToSelect, StringComparison.InvariantCultureIgnoreCase));
                        if (selection.Count() > 0)
                        {
                            ddlUsergroup.SelectedValue = selection.First();
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Lists every existing user name followed by the newUserName of each user selected for
        /// creation, so a row can map to a user the import will add. A name found in both parts
        /// appears twice, and row selection takes the first.
        /// </summary>
        private List<String> GetExistingAndFutureUserNames()
        {
            List<String> list = new List<String>();
            {
                ds1.UserDataTable users = CManagerUsers.GetUsers();
                foreach (ds1.UserRow it in users)
                {
                    list.Add(it.UserName);
                }
            }
            {
                UserImportSettings importSettings = this.sessionUserImportSettings;
                var selectedUsers = importSettings.GetSelectedUsers();
                if (selectedUsers != null)
                {
                    foreach (var item in selectedUsers)
                    {
                        list.Add(item.newUserName);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Same as GetExistingAndFutureUserNames, for usergroups and their newUsergroupName.
        /// </summary>
        private List<String> GetExistingAndFutureUserGroupNames()
        {
            List<String> list = new List<String>();
            {
                ds1.UsergroupDataTable usergroups = CManagerUsers.GetUsergroups();
                foreach (ds1.UsergroupRow it in usergroups)
                {
                    list.Add(it.UsergroupName);
                }
            }
            {
                UserImportSettings importSettings = this.sessionUserImportSettings;
                var selectedUsergroups = importSettings.GetSelectedUsergroups();
                if (selectedUsergroups != null)
                {
                    foreach (var item in selectedUsergroups)
                    {
                        list.Add(item.newUsergroupName);
                    }
                }
            }
            return list;
        }

        #region Buttons

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                (this.Page as ImportUserMapping).GoBack();
            }
            catch (Exception ex)
            {
                // Errors are shown as an alert tied to the clicked button instead of propagating.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                UserImportSettings importSettings = this.sessionUserImportSettings;
                UserMapSettings mapSettings = this.sessionUserMapSettings;

                // Walks the items by index and reads the grid row at the same position, which
                // relies on the grid having been bound from this list in this order.
                for (int r = 0; r < importSettings.userItems.Count; r++)
                {
                    GridViewRow row = GridViewUsers.Rows[r];
                    eXPorter2Controls.eDropDownList ddlUser = GetDDLUser(row);
                    string orgName = importSettings.userItems[r].xusUserImport.userName.ToLower();
                    // SelectedIndex is negative when the drop-down has no entries; the mapping is
                    // then stored as null.
                    string newName = ddlUser.SelectedIndex >= 0 ? ddlUser.SelectedValue : null;
                    // Keys are lowercased to match the lookups in RowDataBound; the indexer adds
                    // or overwrites, so repeating this step replaces earlier choices.
                    mapSettings.userMap[orgName] = newName;
                }
                for (int r = 0; r < importSettings.usergroupItems.Count; r++)
                {
                    GridViewRow row = GridViewUsergroups.Rows[r];
                    eXPorter2Controls.eDropDownList ddlUsergroup = GetDDLUsergroup(row);
                    // Same lowercased keying for usergroups, so GridViewUsergroups_RowDataBound
                    // finds these choices on a later visit.
                    string orgName = importSettings.usergroupItems[r].xusUsergroupImport.usergroupName.ToLower();
                    string newName = ddlUsergroup.SelectedIndex >= 0 ? ddlUsergroup.SelectedValue : null;
                    mapSettings.usergroupMap[orgName] = newName;
                }

                (this.Page as ImportUserMapping).GoNext();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion

        #region Address

        /// <summary>
        /// Called by the hosting page's Page_Load to set the browser title.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }


        #endregion
    }
}
