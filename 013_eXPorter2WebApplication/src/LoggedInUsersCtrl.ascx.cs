/*
 * Shows everyone with a current login session: full name, user name, login time and whole minutes
 * since login. The grid gets its rows through the GetDataTable delegate, which reads the shared
 * user-to-session map under its lock. Close returns to the main panel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2DataRepo;
using eXPorter2WebApplication.WebLogic;


using eXPorter2Worker;

namespace eXPorter2WebApplication
{
    public partial class LoggedInUsersCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The delegate is set on every request, postbacks included, before the grid is asked
            // for data.
            GridViewUsers.GetDataTableDelegate = GetDataTable;
            if (!IsPostBack)
            {
                GridViewUsers.MyDataBind();
                this.Page.SetFocus(ButtonClose);
            }
        }
        private System.Data.DataTable GetDataTable()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.Columns.Add("UserFullName");
            dataTable.Columns.Add("UserName");
            dataTable.Columns.Add("DateTimeCreated", typeof(DateTime));
            dataTable.Columns.Add("LoginTimeDuration", typeof(int));

            // The shared session map is read under its lock, so other code taking the same lock
            // can't change it mid-loop.
            lock (eXPorter2Logic.User.sessionLock)
            foreach(KeyValuePair<string, CUserSessionInfo> pair in eXPorter2Logic.User.UserNameToSession)
            {
                string userName = pair.Key;

                System.Data.DataRow dataRow = dataTable.NewRow();
                // The full name is looked up in the user store for each session key.
                dataRow["UserFullName"] = CManagerUsers.GetUser(userName).FullName;
                dataRow["UserName"] = userName;
                dataRow["DateTimeCreated"] = pair.Value.loginDateTime;
                // Minutes are truncated: a login 90.7 minutes ago shows 90.
                dataRow["LoginTimeDuration"] = (int)(DateTime.Now - pair.Value.loginDateTime).TotalMinutes;
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }
        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress());
            }
            catch(Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        
        /// <summary>
        /// Turns a null resource into an empty string.
        /// </summary>
        public string GetMenuTitle()
        {
            string ret = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null) ret = obj.ToString();
            return ret;
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
