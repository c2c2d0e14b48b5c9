/*
 * Admin page for editing KPI ownership. Save reads the grid, applies and persists the changes
 * through RepoOwnership, stores the resulting summaries and redirects to the summary page. Back
 * leaves through the history manager to the main panel. Any exception in either button is shown as
 * an error alert on the clicked control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Logic.lpExport;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class OwnershipKpi : eXPorter2Page<OwnershipKpiParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("KPI ownership");
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/OwnershipKpi.aspx";
        }

        public override string GetMenuTitle()
        {
            return "KPI ownership";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control) sender);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var data = OwnershipKpiGrid1.FetchData();

                var repo = new RepoOwnership();
                KpiOwnershipChangeSummary summary = repo.SetKpiOwnership(data);
                repo.Save();

                // SetToStore returns a new index, and the security summary is stored under that
                // same index so the summary page can find both from the single index in its URL.
                // Storing happens only after repo.Save succeeds.
                int index = DataStore<KpiOwnershipChangeSummary>.SetToStore(summary);
                DataStore<SecurityResultSummary>.SetToStore(summary.securityResultSummary, index);
                Response.Redirect(OwnershipKpiSummary.GetRedirectAddress(index));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control) sender);
            }
        }

        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(MainPanel.GetRedirectAddress());
        }
    }

    /// <summary>
    /// The page takes no query parameters, so Gather always succeeds.
    /// </summary>
    public class OwnershipKpiParams : IGather
    {
        public bool Gather()
        {
            return true;
        }
    }
}
