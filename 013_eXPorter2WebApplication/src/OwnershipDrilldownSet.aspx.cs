/*
 * Admin page for assigning drilldown set ownership. The embedded grid's posted choices go to
 * RepoOwnership, which applies them as ownership changes and writes them to the database. The
 * returned change summary and its security summary are kept in DataStore under one shared index,
 * and the user is then redirected to the summary page with that index. Back returns to the main
 * panel after notifying history.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Common;

using eXPorter2WebApplication.WebLogic;

using eXPorter2DataRepo.models;

using eXPorter2Controls;

using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class OwnershipDrilldownSet : eXPorter2Page<OwnershipDrilldownSetParams>
    {
        #region web events
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle("Drilldown Set ownership");
        }
        #endregion

        public static string GetRedirectAddress()
        {
            return "~/admin/OwnershipDrilldownSet.aspx";
        }

        #region common functions done per page

        #region IMenuItem
        public override string GetMenuTitle()
        {
            return "Drilldown Set own.";
        }
        #endregion

        #endregion

        #region button events
        protected void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The data maps integer keys to string values, parsed from the grid's hidden field
                // by OwnershipDrilldownSetGrid.FetchData.
                Dictionary<int, string> data = this.OwnershipDrilldownSetGrid1.FetchData();

                RepoOwnership repo = new RepoOwnership();

                // SetDrilldownSetOwnership and Save both run before anything is stored. An
                // exception in either goes straight to the alert, and no summary is stored and no
                // redirect follows.
                DrilldownOwnershipChangeSummary retSummary = repo.SetDrilldownSetOwnership(data);

                // save all to database
                repo.Save();

                // store objects list to use later
                int IDindex = DataStore<DrilldownOwnershipChangeSummary>.SetToStore(retSummary);

                // Passing IDindex stores the security summary under the same index the change
                // summary got, so the summary page can fetch both with the one value in its
                // address.
                DataStore<SecurityResultSummary>.SetToStore(retSummary.securityResultSummary, IDindex);
                
                // go to report page
                this.Response.Redirect(OwnershipDrilldownSetSummary.GetRedirectAddress(IDindex));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }
        #endregion

        #region navigate
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();

            this.Response.Redirect(MainPanel.GetRedirectAddress());
        }
        #endregion
    }
}
