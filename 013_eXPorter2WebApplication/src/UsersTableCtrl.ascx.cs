/*
 * Lists users in a sortable grid filtered by the active-state dropdown, opens a user's details for
 * editing or adding, and returns to the main panel. The grid pulls its rows through the
 * GetDataTable delegate, which also sets the grid's row filter from the dropdown each time data is
 * fetched.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using Resources;

namespace eXPorter2WebApplication
{
    public partial class UsersTableCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned on every request, postbacks included, because the grid calls this delegate
            // whenever it rebinds, such as after the search trigger.
            GridViewUsers.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTable);

            if (!IsPostBack)
            {
                // Binds only on the first load; on postbacks the rebinding comes from the search
                // trigger instead.
                GridViewUsers.MyDataBind();
                Page.SetFocus(GridViewUsers);
            }
        }

        private DataTable GetDataTable()
        {
            dsViewDict.ViewUsersDataTable retVal = CManagerUsers.GetViewUsers();

            // Dropdown value "2" means no filter; "1" keeps active users and any other value keeps
            // inactive ones, e.g. "1" yields a filter of the form "<active column name>=1".
            string item = ddlSelectUserState.SelectedValue;
            if (item != "2")
            {
                int active = item == "1" ? 1 : 0;
                GridViewUsers.RowFilter = string.Format
                (
                    "{0}={1}",
                    retVal.ActiveColumn.ColumnName,
                    active
                );
            }
            else
            {
                // Clearing the filter matters because an earlier fetch may have left one set on
                // the grid.
                GridViewUsers.RowFilter = null;
            }

            return retVal;
        }

        protected void GridViewUsers_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Next")
            {
                // The row's command argument carries the user name that identifies the user to
                // edit.
                string userName = e.CommandArgument.ToString();
                WebLogic.HistoryManager.Redirect(UserDetails.GetRedirectAddressForEdit(userName));
            }
        }

        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                GridViewUsers.MyDataBind();
            }
            catch (Exception exception)
            {
                // Rebinding failures are shown as an alert tied to the clicked control rather than
                // ending the request with an error page.
                WebUtils.Alert(MyError.Print(exception), "error", (Control)sender);
            }
        }

        protected void ButtonNewUser_Click(object sender, EventArgs e)
        {
            try
            {
                // Records the current raw URL in the history, keyed by the UserDetails type name,
                // before redirecting to the add page.
                WebLogic.History.AddItem(typeof(UserDetails).ToString(), Request.RawUrl);
                WebLogic.HistoryManager.Redirect(UserDetails.GetRedirectAddressForAdd(), true);
            }
            catch (Exception exception)
            {
                WebUtils.Alert(MyError.Print(exception), "error", (Control)sender);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The history manager is told of the cancel first; the redirect to the main panel
                // follows it.
                WebLogic.HistoryManager.OnCancelButtonClick();
                Response.Redirect(MainPanel.GetRedirectAddress());
            }
            catch (Exception exception)
            {
                WebUtils.Alert(MyError.Print(exception), "error", (Control)sender);
            }
        }

        public string GetMenuTitle()
        {
            // Empty string when the MenuTitle resource is missing; GetPageTitle below returns the
            // raw object instead.
            string retVal = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                retVal = obj.ToString();
            }

            return retVal;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
