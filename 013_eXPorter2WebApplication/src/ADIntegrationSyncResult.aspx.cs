/*
 * Shows the outcome of an AD import that an earlier step left in `DataStore<ADImportResult>` under
 * the slot named by `Parameters.storeIdx`. On the first request, `MyDataBind()` reads that result
 * and picks the display lists. After an import they are added and already-present users and
 * groups; otherwise they are per-user errors and no groups. The overload taking lists sorts them
 * by name and copies them into `DataTable`s bound to the two grids, and shows exactly one of the
 * success and failure labels. The Done button only redirects to the main panel.
 */
using eXPorter2Logic;
using eXPorter2WebApplication.controls;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace eXPorter2WebApplication
{
    public class ADIntegrationSyncResult : eXPorter2Page<ADIntegrationSyncResultParams>
    {
        protected Label lblTitle;
        protected Label lblSuccess;
        protected Label lblFailure;
        protected Label lblUsers;
        protected eXPorter2Controls.EmptyGridView GridViewUsers;
        protected Label Label1;
        protected eXPorter2Controls.EmptyGridView GridViewGroups;
        protected Button btnDone;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request. On a postback, such as the Done click,
            // the grids rely on view state and the store is not read again.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// The `storeIdx` placed in the query string is the slot that `MyDataBind` later reads from
        /// `DataStore&lt;ADImportResult&gt;`.
        /// </summary>
        public static string GetRedirectAddress(int storeIdx)
        {
            return "~/admin/ADIntegrationSyncResult.aspx?storeIdx=" + storeIdx;
        }

        private void MyDataBind()
        {
            var daop = DataStore<ADImportResult>.GetFromStore(base.Parameters.storeIdx);

            List<ADUserDisplayItem> users;
            List<ADGroupDisplayItem> groups;

            // A successful import lists added and already-present entries side by side. A failed
            // one lists only the user error dictionary and leaves `groups` null, which the binding
            // overload treats as "no group table".
            if (daop.imported)
            {
                users = ADUserDisplayItem.CreateList(daop.usersResult.adUsersAdded, daop.usersResult.adUsersAlreadyPresent);
                groups = ADGroupDisplayItem.CreateList(daop.groupsResult.adGroupsAdded, daop.groupsResult.adGroupsAlreadyPresent);
            }
            else
            {
                users = ADUserDisplayItem.CreateList(daop.usersResult.errorDict);
                groups = null;
            }
            
            MyDataBind(daop.imported, users, groups);
        }

        /// <summary>
        /// Comparison delegate for `List.Sort`. It uses `string.CompareTo`, so ordering is
        /// culture-sensitive.
        /// </summary>
        private int CompareUsersByName(ADUserDisplayItem a, ADUserDisplayItem b)
        {
            return a.userName.CompareTo(b.userName);
        }

        private int CompareGroupsByName(ADGroupDisplayItem a, ADGroupDisplayItem b)
        {
            return a.usergroupName.CompareTo(b.usergroupName);
        }

        private void MyDataBind(bool imported, List<ADUserDisplayItem> displayUsers, List<ADGroupDisplayItem> displayGroups)
        {
            // Exactly one of the two labels is visible for any value of `imported`.
            lblSuccess.Visible = imported ? true : false;
            lblFailure.Visible = !imported ? true : false;

            DataTable dt = new DataTable();
            dt.Columns.Add("UserName");
            dt.Columns.Add("Email");
            dt.Columns.Add("Message");

            // Sorts the caller's list in place, so `displayUsers` must not be null.
            displayUsers.Sort(CompareUsersByName);

            foreach (ADUserDisplayItem adUser in displayUsers)
            {
                DataRow dr = dt.NewRow();
                dr["UserName"] = adUser.userName;
                dr["Email"] = adUser.email;
                dr["Message"] = adUser.message;
                dt.Rows.Add(dr);
            }

            GridViewUsers.DataSource = dt;
            GridViewUsers.DataBind();

            // With null groups no group table is built, so `GridViewGroups` keeps no data source.
            if (displayGroups != null)
            {
                DataTable dtGroup = new DataTable();
                dtGroup.Columns.Add("UsergroupName");
                dtGroup.Columns.Add("Message");

                displayGroups.Sort(CompareGroupsByName);

                foreach (ADGroupDisplayItem group in displayGroups)
                {
                    DataRow dr = dtGroup.NewRow();
                    dr["UsergroupName"] = group.usergroupName;
                    dr["Message"] = group.message;
                    dtGroup.Rows.Add(dr);
                }

                GridViewGroups.DataSource = dtGroup;
            }
            
            // `DataBind` runs even when `displayGroups` is null, so the group grid is still bound,
            // just with no rows.
            GridViewGroups.DataBind();
        }

        protected void btnDone_Click(object sender, EventArgs e)
        {
            // Leaves the page; the stored import result is not touched here.
            Response.Redirect(MainPanel.GetRedirectAddress());
        }
    }
}
