/*
 * Runs step two of an import wizard for users and usergroups. It keeps the user import settings in
 * the session under the wizard's index and shows them in two checkbox grids. An item starts
 * checked only if it was selected and no existing user or usergroup has the same name. Startup
 * scripts give exp_userImportManager the existing names and the client IDs of each row's controls.
 * On Import, the checked rows and their new names go back into the session settings, a user map is
 * stored under the same index, and the wizard moves on. When the settings are empty, the map is
 * built and the page moves on at once.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Flan.Controls;
using eXPorter2Common;
using eXPorter2Logic;
using System.Collections.Generic;
using System.Text;
using eXPorter2DataAccess;
using System.Text.RegularExpressions;
using AjaxControlToolkit;
using eXPorter2Logic.exportImport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataSets;
using eXPorter2Controls;

namespace eXPorter2WebApplication {
    public partial class ImportUserStep2Ctrl : eControl {
        //--------------------------------------------------------------------------------
        protected void Page_Load(object sender, EventArgs e) {
            // Every later step reads Parameters.index or importType, so without parameters the
            // user is sent to the main panel address.
            if(Parameters == null) {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }
            // Loading, binding and the title run only on the first request. Postbacks work from
            // the settings already in the session and from what the grids posted.
            if(!IsPostBack) {
                string errorLoading = LoadImportSettingsIfNotLoaded();
                // A load failure leaves only the message: both grids and the Import button are
                // hidden.
                if(errorLoading != null) {
                    LabelErrorLoading.Visible = true;
                    LabelErrorLoading.Text = errorLoading;
                    GridViewUsers.Visible = false;
                    GridViewUsergroups.Visible = false;
                    ButtonImport.Visible = false;
                    return;
                }
                // Nothing to choose from, so the grids are skipped and the map is built from the
                // empty settings.
                if(sessionUserImportSettings.IsEmpty()) {
                    CreateUserMap();
                    ((ImportUserStep2)this.Page).GoNext();
                    return;
                }
                MyDataBind();
                SetTitle();
            }
        }

        private ImportParams Parameters {
            get { return ((ImportUserStep2)this.Page).Parameters; }
        }

        private void SetTitle() {
            string resourceKey = string.Empty;
            object objLitle = null;

            // importType picks the title resource key. Any other type leaves the key empty.
            if(Parameters.importType == EImportType.UsersType) {
                resourceKey = "ImportUsersTitle";
            } else if(Parameters.importType == EImportType.DictionariesType) {
                resourceKey = "ImportDictsTitle";
            } else if(Parameters.importType == EImportType.EpsType) {
                resourceKey = "ImportEPsTitle";
            } else if(Parameters.importType == EImportType.LpsType) {
                resourceKey = "ImportLPsTitle";
            } else if(Parameters.importType == EImportType.DashboardsType) {
                resourceKey = "ImportDashboardsTitle";
            }
            objLitle = GetLocalResourceObject(resourceKey);
            // The title label is set only when the resource exists. The step info is filled in
            // using the page's base type.
            if(objLitle != null) {
                string pageTitle = objLitle.ToString();
                pageTitle = Parameters.FillStepInfo(pageTitle, Page.GetType().BaseType);
                LabelTitle.Text = pageTitle;
            }

        }

        /// <summary>
        /// Returns null when the settings were already in the session or were loaded now. Otherwise
        /// it returns the exception message, which Page_Load shows instead of the grids.
        /// </summary>
        private string LoadImportSettingsIfNotLoaded() {
            UserImportSettings userImportSettings = sessionUserImportSettings;
            if(userImportSettings == null) {
                try {
                    ImportSettings importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
                    userImportSettings = UserImportManager.LoadImportSettings(importSettings);
                    // The settings are stored so that RowDataBound, Import and CreateUserMap all
                    // read them from the session under the same index.
                    SessionSettingsManager<UserImportSettings>.SetToSession(Parameters.index, userImportSettings);
                } catch(Exception exc) {
                    return exc.Message;
                }
            }
            return null;
        }

        private UserImportSettings sessionUserImportSettings {
            // Reads the session on each access. It is null until LoadImportSettingsIfNotLoaded has
            // stored a value.
            get { return SessionSettingsManager<UserImportSettings>.GetFromSession(Parameters.index); }
        }

        private void MyDataBind() {
            UserImportSettings importSettings = sessionUserImportSettings;
            // Rows are added in the same order as userItems, so grid row i matches userItems[i].
            // Both RowDataBound and ButtonImport_Click depend on this.
            DataTable userDataTable = new DataTable();
            userDataTable.Columns.Add("UserName");
            userDataTable.Columns.Add("UsergroupName");
            userDataTable.Columns.Add("SelectedForImport", typeof(bool));

            dsViewDict.ViewUsersDataTable allCurUsers = CManagerUsers.GetViewUsers();

            foreach(UserImportItem userItem in importSettings.userItems) {
                DataRow userRow = userDataTable.NewRow();

                string curUserName = userItem.xusUserImport.userName;
                // DataTable.Select with a quote-escaped name tests whether an existing user
                // already has this name.
                bool isEqualName = allCurUsers.Select(string.Format("{0}='{1}'", allCurUsers.UserNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(curUserName))).Length > 0;

                userRow["UserName"] = curUserName;
                userRow["UsergroupName"] = userItem.xusUserImport.usergroup;
                // An item marked selected whose name already exists, for example an existing
                // "anna", starts unchecked.
                userRow["SelectedForImport"] = userItem.selectedForImport && !isEqualName;
                userDataTable.Rows.Add(userRow);
            }
            GridViewUsers.DataSource = userDataTable;
            GridViewUsers.DataBind();

            DataTable usergroupDataTable = new DataTable();
            usergroupDataTable.Columns.Add("UsergroupName");
            usergroupDataTable.Columns.Add("SelectedForImport", typeof(bool));

            ds1.UsergroupDataTable allCurUsergroups = CManagerUsers.GetUsergroups();

            foreach(UsergroupImportItem ugItem in importSettings.usergroupItems) {
                DataRow ugRow = usergroupDataTable.NewRow();

                string curUgName = ugItem.xusUsergroupImport.usergroupName;
                bool isEqualName = allCurUsergroups.Select(string.Format("{0}='{1}'", allCurUsergroups.UsergroupNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(curUgName))).Length > 0;

                ugRow["UsergroupName"] = curUgName;
                ugRow["SelectedForImport"] = ugItem.selectedForImport && !isEqualName;
                usergroupDataTable.Rows.Add(ugRow);
            }
            GridViewUsergroups.DataSource = usergroupDataTable;
            GridViewUsergroups.DataBind();

            // Sends the existing user and usergroup names to the client script.
            MyDataBindAll();

            ImportSettings curImportSettings = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
            // The warning from the import settings, when there is one, shows in both warning rows.
            if(curImportSettings.warningMsg != null) {
                LabelWarning.Text = curImportSettings.warningMsg;
                TrWarning1.Visible = true;
                TrWarning2.Visible = true;
            }
        }

        private void MyDataBindAll() {
            StringBuilder scriptAll = new StringBuilder();
            // Rebuilds both client arrays from scratch and pushes every existing name, escaped for
            // a JavaScript string literal.
            scriptAll.Append("exp_userImportManager.allUsers = new Array();\r\n");
            dsViewDict.ViewUsersDataTable allCurUsers = CManagerUsers.GetViewUsers();
            foreach(dsViewDict.ViewUsersRow userRow in allCurUsers) {
                scriptAll.Append(string.Format("exp_userImportManager.allUsers.push('{0}');\r\n", Common.EscapeValueForJavascript(userRow.UserName)));
            }
            scriptAll.Append("exp_userImportManager.allUsergroups = new Array();\r\n");
            ds1.UsergroupDataTable allCurUsergroups = CManagerUsers.GetUsergroups();
            foreach(ds1.UsergroupRow ugRow in allCurUsergroups) {
                scriptAll.Append(string.Format("exp_userImportManager.allUsergroups.push('{0}');\r\n", Common.EscapeValueForJavascript(ugRow.UsergroupName)));
            }
            // Registered under the fixed key "EXP_All" for this type and control.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_All", scriptAll.ToString(), true);
        }
        //---------------------------------------------------------------------
        private TextBox GetTextBoxCreate(GridViewRow row) {
            return (TextBox)row.FindControl("TextBoxCreate");
        }

        private ValidatorCalloutExtender GetVCECreate(GridViewRow row) {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate");
        }

        private ValidatorCalloutExtender GetVCECreate2(GridViewRow row) {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate2");
        }
        //---------------------------------------------------------------------
        protected void GridViewUsers_RowDataBound(object sender, GridViewRowEventArgs e) {
            string script;
            // Data rows have RowIndex 0 or more, and header and footer rows have -1. The -1 branch
            // resets the client manager and records the grid's client ID.
            if(e.Row.RowIndex >= 0) {
                UserImportSettings importSettings = sessionUserImportSettings;
                // Uses RowIndex as the index into userItems, which holds because MyDataBind adds
                // one row per item in order.
                UserImportItem userItem = importSettings.userItems[e.Row.RowIndex];
                TextBox tbCreate = GetTextBoxCreate(e.Row);
                // Prefills the row with the stored new name, so a value typed earlier comes back.
                tbCreate.Text = userItem.newUserName;
                ValidatorCalloutExtender vceCreate = GetVCECreate(e.Row);
                ValidatorCalloutExtender vceCreate2 = GetVCECreate2(e.Row);
                //-----------------
                StringBuilder scriptRow = new StringBuilder();
                // Each data row pushes its text box and two callout IDs, so the client arrays line
                // up with the grid rows.
                scriptRow.Append(string.Format("exp_userImportManager.textBoxCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(tbCreate.ClientID)));
                scriptRow.Append(string.Format("exp_userImportManager.vceCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceCreate.ClientID)));
                scriptRow.Append(string.Format("exp_userImportManager.vceCreate2_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceCreate2.ClientID)));
                //-----------------
                script = scriptRow.ToString();
            } else {
                script = "exp_userImportManager.Reset();\r\n";
                script += string.Format("exp_userImportManager.GridViewUsers_Id = '{0}';\r\n", GridViewUsers.ClientID);
            }
            // Keys such as "EXP_Row0" keep one script per row. The header and footer share
            // "EXP_Row-1".
            string key = string.Format("EXP_Row{0}", e.Row.RowIndex);
            ScriptManager.RegisterStartupScript(this, typeof(string), key, script, true);
        }

        protected void GridViewUsergroups_RowDataBound(object sender, GridViewRowEventArgs e) {
            string script;
            // Same pattern as the user grid, writing into the UG arrays and calling ResetUG for
            // non-data rows.
            if(e.Row.RowIndex >= 0) {
                UserImportSettings importSettings = sessionUserImportSettings;
                UsergroupImportItem userItem = importSettings.usergroupItems[e.Row.RowIndex];
                TextBox tbCreate = GetTextBoxCreate(e.Row);
                tbCreate.Text = userItem.newUsergroupName;
                ValidatorCalloutExtender vceCreate = GetVCECreate(e.Row);
                ValidatorCalloutExtender vceCreate2 = GetVCECreate2(e.Row);
                //-----------------
                StringBuilder scriptRow = new StringBuilder();
                scriptRow.Append(string.Format("exp_userImportManager.textBoxCreateUG_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(tbCreate.ClientID)));
                scriptRow.Append(string.Format("exp_userImportManager.vceCreateUG_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceCreate.ClientID)));
                scriptRow.Append(string.Format("exp_userImportManager.vceCreate2UG_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceCreate2.ClientID)));
                //-----------------
                script = scriptRow.ToString();
            } else {
                script = "exp_userImportManager.ResetUG();\r\n";
            }
            // The "EXP_RowUG" prefix keeps these keys apart from the user grid's "EXP_Row" keys,
            // so both grids register their scripts.
            string key = string.Format("EXP_RowUG{0}", e.Row.RowIndex);
            ScriptManager.RegisterStartupScript(this, typeof(string), key, script, true);
        }
        //--------------------------------------------------------------------------------
        protected void ButtonBack_Click(object sender, EventArgs e) {
            try {
                ((ImportUserStep2)this.Page).GoBack();
            } catch(Exception exc) {
                // A failure in GoBack is shown as an alert instead of an error page.
                WebUtils.Alert(MyError.Print(exc), "error", ButtonBack);
            }
        }
        //-------------------------------------------------------
		private void CreateUserMap() {
			// Builds the map from the current session settings and stores it under the wizard
			// index. Both the empty-settings path and Import call this just before GoNext.
			UserImportSettings userImportSettings = this.sessionUserImportSettings;
			UserMapSettings userMapSettings = new UserMapSettings(userImportSettings);
			SessionSettingsManager<UserMapSettings>.SetToSession(Parameters.index, userMapSettings);
		}
        //-------------------------------------------------------
        protected void ButtonImport_Click(object sender, EventArgs e) {
            try {
                List<string> sltdUsers = GridViewUsers.SelectedValues;
                List<string> sltdUsergroups = GridViewUsergroups.SelectedValues;
                // The "select something" alert blocks Import only for the users import type when
                // neither grid has a checked row. Other import types continue with nothing
                // selected.
                if(sltdUsers == null || sltdUsers.Count == 0) {
                    if(sltdUsergroups == null || sltdUsergroups.Count == 0) {
                        if(Parameters.importType == EImportType.UsersType) {
                            string errSelectUser = string.Empty;
                            object objErrSelectUser = GetGlobalResourceObject("WebResources", "SelectUser");
                            if(objErrSelectUser != null) {
                                errSelectUser = objErrSelectUser.ToString();
                            }
                            WebUtils.Alert(errSelectUser, "SelectSth", ButtonImport);
                            return;
                        }
                    }
                } 
                UserImportSettings importSettings = sessionUserImportSettings;
                if(sltdUsers != null) {
                    List<UserImportItem> userItems = importSettings.userItems;
                    for(int i = 0; i < userItems.Count; i++) {
                        UserImportItem userItem = userItems[i];
                        // An item counts as selected when its name is among the grid's selected
                        // values.
                        userItem.selectedForImport = sltdUsers.IndexOf(userItem.xusUserImport.userName) >= 0;
                        if(userItem.selectedForImport) {
                            // Row i is read for item i, relying on the order set in MyDataBind.
                            GridViewRow row = GridViewUsers.Rows[i];
                            TextBox tbCreate = GetTextBoxCreate(row);
                            // User names are trimmed but not checked against a pattern. Only
                            // usergroup names are.
                            string newUserName = tbCreate.Text.Trim();
                            userItem.newUserName = newUserName;
                        }
                    }
                }
                if(sltdUsergroups != null) {
                    // The pattern is anchored at both ends, so the whole trimmed name must match
                    // and not just part of it.
                    Regex nameRegex = new Regex("^" + Resources.RegexStrings.ValidObjectName + "$");
                    List<UsergroupImportItem> usergroupItems = importSettings.usergroupItems;
                    for(int i = 0; i < usergroupItems.Count; i++) {
                        UsergroupImportItem ugItem = usergroupItems[i];
                        ugItem.selectedForImport = sltdUsergroups.IndexOf(ugItem.xusUsergroupImport.usergroupName) >= 0;
                        if(ugItem.selectedForImport) {
                            GridViewRow row = GridViewUsergroups.Rows[i];
                            TextBox tbCreate = GetTextBoxCreate(row);
                            string newUgName = tbCreate.Text.Trim();
                            // Stops at the first invalid usergroup name. No map is built and the
                            // wizard does not move on.
                            if(!nameRegex.Match(newUgName).Success) {
                                string errMsg = string.Empty;
                                object objErrMsg = GetLocalResourceObject("UsergroupNameNotValid");
                                if(objErrMsg != null) {
                                    errMsg = objErrMsg.ToString();
                                }
                                // The message resource gets the rejected name in its {0} slot. A
                                // missing resource gives an empty message.
                                errMsg = string.Format(errMsg, newUgName);
                                WebUtils.Alert(errMsg, "InvalidUsergroupName", ButtonImport);
                                return;
                            }
                            ugItem.newUsergroupName = newUgName;
                        }
                    }
                }

                //-------------------------------------------------------
                CreateUserMap();
                //-------------------------------------------------------
                ((ImportUserStep2)this.Page).GoNext();

            } catch(Exception exc) {
                // Any exception is shown as an alert tied to the Import button.
                WebUtils.Alert(MyError.Print(exc), "error", ButtonImport);
            }
        }

        public object GetPageTitle() {
            // Returns the raw resource object, which can be null when the resource is missing.
            return GetLocalResourceObject("PageTitle");
        }

    }
}
