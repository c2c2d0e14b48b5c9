/*
 * Lets the user change drilldown owners in a grid and save them. Save reads the grid's data,
 * applies it through the ownership repository and commits. It then stores the change summary and
 * its security part in DataStore under one shared index and redirects to the summary page with
 * that index. Back records a cancel with HistoryManager and returns to the main panel.
 */
#region Using Directives

using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Utils;

#endregion

namespace eXPorter2WebApplication
{
    public class OwnershipDrilldown : eXPorter2Page<OwnershipDrilldownParams>
    {
        #region Control Members

        protected System.Web.UI.WebControls.Label lblTitle;
        protected OwnershipDrilldownGrid OwnershipDrilldownGrid1;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Panel pnlError;
        protected System.Web.UI.WebControls.Label lblError;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("Drilldown ownership");
        }
        #endregion
        #region Public Static Methods

        public static string GetRedirectAddress()
        {
            return "~/admin/OwnershipDrilldown.aspx";
        }
        #endregion

        #region eXPorter2Page Override Members

        public override string GetMenuTitle()
        {
            return "Drilldown ownership";
        }

        #endregion
        protected void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();

            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // BUSINESS
                var data = this.OwnershipDrilldownGrid1.FetchData();
                var repo = new eXPorter2DataRepo.models.RepoOwnership();
                // Save is called after the changes are applied and before the summary is stored,
                // so the summary page is reached only once Save returns without error.
                DrilldownOwnershipChangeSummary summ = repo.SetDrilldownOwnership(data);
                repo.Save();
                // The summary's index is reused for the security result summary, so both can be
                // read with the single index passed in the URL.
                int index = DataStore<DrilldownOwnershipChangeSummary>.SetToStore(summ);
                DataStore<SecurityResultSummary>.SetToStore(summ.securityResultSummary, index);
                Response.Redirect(OwnershipDrilldownSummary.GetRedirectAddress(index));
                

            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();

            Response.Redirect(MainPanel.GetRedirectAddress());            
        }      
        
       
    }
}
