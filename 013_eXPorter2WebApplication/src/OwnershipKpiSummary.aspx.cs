/*
 * Shows a KPI ownership change summary that was earlier placed in DataStore under an index given
 * in the query string. On the first load, it binds the summary's items to the grid and writes the
 * index to a label. A missing summary or missing parameters send the user to the main panel. Done
 * also returns there.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Logic;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSets.dsViewDictTableAdapters;
using eXPorter2Utils;
using eXPorter2Worker;
using eXPorter2DataSources;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class OwnershipKpiSummary : eXPorter2Page<OwnershipKpiSummaryParams>
    {
        #region Controls

        protected Label lblEdit;
        protected Label Label1;
        protected eXPorter2Controls.EmptyGridView GridViewSummary;
        protected Label Label2;
        protected SecurityStepResultGrid SecurityStepResultGrid1;
        protected Button btnDone;
        protected Panel pnlError;
        protected Label lblError;
        protected Label lblStoreId;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress());
            }

            // Title and grid are set only on the first request, so postbacks keep the bound grid.
            if (!this.IsPostBack)
            {
                this.SetTitle("KPI ownership");
                this.MyDataBind();
            }
        }

        #endregion

        #region Public Static Methods

        public static String GetRedirectAddress(int storeIdx)
        {
            return String.Format("~/admin/OwnershipKpiSummary.aspx?storeIdx={0}", storeIdx);
        }

        #endregion

        #region Variables and Properties

        public override string GetMenuTitle()
        {
            return "KPI ownership";
        }

        private void MyDataBind()
        {
            // The index comes from the query string; a stored summary of another type or an
            // unknown index gives null and redirects.
            KpiOwnershipChangeSummary summary = DataStore<KpiOwnershipChangeSummary>.GetFromStore(this.Parameters.storeIdx);
            if (summary != null)
            {
                this.MyDataBind(summary);
                // The index is copied into a label, which puts it on the rendered page.
                this.lblStoreId.Text = Parameters.storeIdx.ToString();
            }
            else
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress());
            }
        }

        private void MyDataBind(KpiOwnershipChangeSummary summary)
        {
            this.GridViewSummary.DataSource = summary.items;
            this.GridViewSummary.DataBind();
        }

        #endregion

        #region Event Handling

        protected void btnDone_Click(object sender, EventArgs e)
        {
            HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(MainPanel.GetRedirectAddress());
        }

        #endregion
    }
}
