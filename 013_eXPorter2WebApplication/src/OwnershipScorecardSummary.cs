/*
 * Shows the result of a scorecard ownership change. The storeIdx parameter picks a
 * ScorecardOwnershipChangeSummary from DataStore; on first load its items are bound to
 * GridViewSummary and the index is shown in lblStoreId. Missing parameters or an empty store slot
 * send the user back to the main panel, and Done does the same after the history cancel step.
 * GetRedirectAddress builds the URL that carries storeIdx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class OwnershipScorecardSummary : eXPorter2Page<OwnershipScorecardSummaryParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (Parameters == null)
			{
				HistoryManager.Redirect(MainPanel.GetRedirectAddress());
			}

			if (!IsPostBack)
			{
				SetTitle("Scorecard ownership");
				MyDataBind();
			}
		}

		/// <summary>
		/// For example, storeIdx 7 gives ~/admin/OwnershipScorecardSummary.aspx?storeIdx=7.
		/// </summary>
		static public string GetRedirectAddress(int storeIdx)
		{
			return string.Format("~/admin/OwnershipScorecardSummary.aspx?storeIdx={0}", storeIdx);
		}

		#region Base Members

		public override string GetMenuTitle()
		{
			return "Scorecard own.";
		}

		#endregion

		void MyDataBind()
		{
			ScorecardOwnershipChangeSummary summary = DataStore<ScorecardOwnershipChangeSummary>.GetFromStore(Parameters.storeIdx);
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

		void MyDataBind(ScorecardOwnershipChangeSummary summary)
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
}
