/*
 * Page that shows a stored summary of drilldown ownership changes. It reads a numeric index from
 * the query string, fetches the summary from a data store under that index, and binds the summary
 * items to a grid. Done runs the history manager's cancel handling and then goes to the main
 * panel. An unparseable index, or an index with nothing stored, also sends the user to the main
 * panel.
 */
using System;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class OwnershipDrilldownSetSummaryParams : IGather
    {
        public int storeIdx;
        /// <summary>
        /// Succeeds only when storeIdx parses as an integer; otherwise storeIdx keeps its default
        /// of 0.
        /// </summary>
        public bool Gather()
        {
            string strTmp = WebUtils.Request("storeIdx");
            int tmpInt;
            if (strTmp != null && strTmp.Trim() != string.Empty &&
                int.TryParse(strTmp, out tmpInt))
            {
                storeIdx = tmpInt;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public partial class OwnershipDrilldownSetSummary : eXPorter2Page<OwnershipDrilldownSetSummaryParams>{
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                // Leaves for the main panel when the request carried no usable store index.
                WebLogic.HistoryManager.Redirect(MainPanel.GetRedirectAddress());
            }

            if (!IsPostBack)
            {
            	  SetTitle("Drilldowns Set ownership");
                MyDataBind();
            }
        }

        public static string GetRedirectAddress(int storeIdx)
        {
            // For example, 4 gives ~/admin/OwnershipDrilldownSetSummary.aspx?storeIdx=4, which
            // Gather reads back.
            return string.Format("~/admin/OwnershipDrilldownSetSummary.aspx?storeIdx={0}", storeIdx);
        }

        public override string GetMenuTitle()
        {
            return "Drilldown Set own.";
        }
        
        private void MyDataBind()
        {
            // An index with nothing stored leads to the main panel instead of an empty grid.
            DrilldownOwnershipChangeSummary summary = 
                DataStore<DrilldownOwnershipChangeSummary>.GetFromStore(Parameters.storeIdx);
            if (summary != null)
            {
                MyDataBind(summary);
                lblStoreId.Text = Parameters.storeIdx.ToString();
            }
            else
            {
                WebLogic.HistoryManager.Redirect(MainPanel.GetRedirectAddress());
            }
        }
        private void MyDataBind(DrilldownOwnershipChangeSummary summary)
        {
        	  GridViewSummary.DataSource = summary.items;
            GridViewSummary.DataBind();
        }
        protected void btnDone_Click(object sender, EventArgs e)
        {
            // History handling runs first because Response.Redirect ends the request.
            WebLogic.HistoryManager.OnCancelButtonClick();
            Response.Redirect(MainPanel.GetRedirectAddress());
        }
    }
}
