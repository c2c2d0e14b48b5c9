using System;

namespace eXPorter2WebApplication.drilldown
{
        /// <summary>
        /// Final step of drill-down customization; the theme chosen here is written into the shared
        /// customization state before saving.
        /// </summary>
        public class SaveDrilldownCust : DrillPathCustFrm
        {
                protected DrilldownEditTitle DrilldownEditTitle1;
    protected System.Web.UI.WebControls.Label lblTheme;
    protected System.Web.UI.WebControls.DropDownList ddlTheme;
    protected System.Web.UI.WebControls.Panel pnlError;
    protected System.Web.UI.WebControls.Label lblError;

                protected System.Web.UI.WebControls.Button btnCancel;
    protected System.Web.UI.WebControls.Button btnBack;
    protected System.Web.UI.WebControls.Button btnRemoveCust;
    protected System.Web.UI.WebControls.Button btnSave;


		protected void Page_Load(object sender, EventArgs e)
		{
			// Binding only on the first request keeps the user's theme choice from being
			// overwritten on postback.
			if (!IsPostBack)
			{
				MyDataBind();
			}
		}

		//static
		public static string GetRedirectAddress(int stateIndex)
		{
			return "~/drilldown/SaveDrilldownCust.aspx?index=" + stateIndex;
		}


		private void MyDataBind()
		{
			try
			{
				// Setting SelectedValue to an id missing from the list throws, so the stored
				// themeId must be one of the listed themes.
				ddlTheme.SelectedValue = drilldownCustState.themeId.ToString();

				DrilldownEditTitle1.MyDataBindForCust(drilldownCustState.drilldownName);
				// Marks this page as step 2 of 2 in the title control.
				DrilldownEditTitle1.SetStepInfo(2, 2);
			}
			catch (eXPorter2Logic.drilldown.NoDDEditStateException /*ex*/)
			{
				//go back to the Drilldowns' open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
		}

		//this method is called only by methods that can handle NoDDEditStateException
		private void FetchData()
		{
			// Throws FormatException if the selected value is not an integer; a
			// NoDDEditStateException from the state propagates to the caller.
			drilldownCustState.themeId = int.Parse(ddlTheme.SelectedValue);
		}



		protected void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Both outcomes lead to the same page; the catch only covers a state that no
				// longer exists.
				drilldownCustState.Cancel();

				//go back to the Drilldown's open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
			catch (eXPorter2Logic.drilldown.NoDDEditStateException /*ex*/)
			{
				//do not save

				//go back to the Drilldowns' open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
		}

		protected void btnRemoveCust_Click(object sender, EventArgs e)
		{
			try
			{
				//remove cust
				drilldownCustState.RemoveCust();

				//go back to the Drilldown's open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
			catch (eXPorter2Logic.drilldown.NoDDEditStateException /*ex*/)
			{
				//do not save

				//go back to the Drilldown's open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
		}

		/// <summary>
		/// FetchData must run before Save so the chosen theme is part of what gets saved.
		/// </summary>
		protected void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				FetchData();

				//save diilldown
				drilldownCustState.Save();

				//go back to the Drilldowns' open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns), false);
			}
			catch (eXPorter2Logic.drilldown.NoDDEditStateException /*ex*/)
			{
				//do not save

				//go back to the Drilldowns' open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
		}

		protected void btnBack_Click(object sender, EventArgs e)
		{
			// Going back keeps the same state index, so the earlier step works on the same
			// customization.
			Response.Redirect(DrillPathLevelsCust.GetRedirectAddress(stateIndex));
		}
	}
}
