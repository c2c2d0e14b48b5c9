/*
 * Admin page for choosing which Active Directory users and groups to import. GetRedirectAddress
 * reserves a DataStore slot whose index travels in the query string. On first load the page fills
 * that slot with the directory data. On save it reads the slot back and filters it by the grids'
 * selections. It then synchronizes and hands the result to the result page through a second store
 * slot.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.controls;
using eXPorter2Utils;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class ADIntegrationSync : eXPorter2Page<ADIntegrationSyncParams>
    {
        protected Label lblTitle;
        protected ADIntegrationSyncUsersGrid ADIntegrationSyncUsersGrid1;
        protected ADIntegrationSyncGroupsGrid ADIntegrationSyncGroupsGrid1;
        protected Button btnBack;
        protected Button btnSave;
        protected Panel pnlError;
        protected Label lblError;
        protected Label lblStoreIdx;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// The slot is only reserved here and stays unfilled until this page's first non-postback
        /// load stores the fetched directory data in it.
        /// </summary>
        public static String GetRedirectAddress()
        {
            int storeIdx = DataStore<ADSyncData>.ReserveStore();
            return "~/admin/ADIntegrationSync.aspx?storeIdx=" + storeIdx;
        }

        private void MyDataBind()
        {
            // Fetched only on the initial request, so postbacks apply selections to the same
            // snapshot the grids were showing.
            List<ADGroup> groups;
            List<ADUser> users;

            ManagerActiveDirectory.GetDataToImport(out groups, out users);

            ADSyncData data = new ADSyncData(users, groups);
            DataStore<ADSyncData>.UpdateStore(data, Parameters.storeIdx);

            // The store index is written into a label so the page markup can reach the same slot.
            lblStoreIdx.Text = Parameters.storeIdx.ToString();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Each grid returns an optional select-all flag plus per-row choices keyed by string;
            // ADSyncData combines the two when building the import lists.
            bool? usersAllSelected;
            Dictionary<string, bool> usersSelectionInfo;
            ADIntegrationSyncUsersGrid1.FetchData(out usersAllSelected, out usersSelectionInfo);

            bool? groupsAllSelected;
            Dictionary<string, bool> groupsSelectionInfo;
            ADIntegrationSyncGroupsGrid1.FetchData(out groupsAllSelected, out groupsSelectionInfo);

            // Relies on MyDataBind having filled this slot on the page's first load.
            ADSyncData data = DataStore<ADSyncData>.GetFromStore(Parameters.storeIdx);

            List<ADUser> users = data.GetUsersToImport(usersAllSelected, usersSelectionInfo);
            List<ADGroup> groups = data.GetGroupsToImport(groupsAllSelected, groupsSelectionInfo);

            ADImportResult importResult = ManagerActiveDirectory.Synchronize(users, groups);
            // The import result goes into a new store slot, and only its index is passed on to the
            // result page.
            int storeResultIdx = DataStore<ADImportResult>.SetToStore(importResult);

            Response.Redirect(ADIntegrationSyncResult.GetRedirectAddress(storeResultIdx));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect(ADIntegrationSettings.GetRedirectAddress());
        }
    }
}
