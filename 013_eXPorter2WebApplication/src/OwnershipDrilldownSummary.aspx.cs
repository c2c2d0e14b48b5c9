/*
 * Shows the result of a drilldown ownership change stored earlier in DataStore. The storeIdx query
 * value selects the summary, whose items fill the grid. A missing parameter or summary sends the
 * user back to the main panel. Done runs the history manager's cancel step and then redirects to
 * the main panel.
 */
using System;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class OwnershipDrilldownSummary : eXPorter2Page<OwnershipDrilldownSummaryParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress());
            }

            if (!IsPostBack)
            {
                SetTitle("Drilldowns ownership");
                MyDataBind();
            }
        }

        /// <summary>
        /// storeIdx is the DataStore index the summary was saved under.
        /// </summary>
        public static string GetRedirectAddress(int storeIdx)
        {
            return string.Format("~/admin/OwnershipDrilldownSummary.aspx?storeIdx={0}", storeIdx);
        }

        public override string GetMenuTitle()
        {
            return "Drilldowns ownership";
        }

        private void MyDataBind()
        {
            // If the store has no summary for this index, the page redirects back instead of
            // binding.
            DrilldownOwnershipChangeSummary summary = DataStore<DrilldownOwnershipChangeSummary>.GetFromStore(Parameters.storeIdx);
            if (summary != null)
            {
                MyDataBind(summary);
                lblStoreId.Text = Parameters.storeIdx.ToString();
            }
            else
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress());
            }
        }

        private void MyDataBind(DrilldownOwnershipChangeSummary summary)
        {
            GridViewSummary.DataSource = summary.items;
            GridViewSummary.DataBind();
        }

        protected void btnDone_Click(object sender, EventArgs e)
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(MainPanel.GetRedirectAddress());
        }
    }

    public class OwnershipDrilldownSummaryParams : IGather
    {
        public int storeIdx;

        /// <summary>
        /// Succeeds only for a present, non-blank value that int.TryParse accepts. For example, " 7
        /// " gives 7, while "abc" or an empty value returns false.
        /// </summary>
        public bool Gather()
        {
            string sIdx = WebUtils.Request("storeIdx");
            if (sIdx != null && sIdx.Trim() != string.Empty)
            {
                int idx;
                if (int.TryParse(sIdx, out idx))
                {
                    this.storeIdx = idx;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
