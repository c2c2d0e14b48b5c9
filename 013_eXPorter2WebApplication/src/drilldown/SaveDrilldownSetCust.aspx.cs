/*
 * Second and last step of customizing a drilldown set. It shows the draft's name and lets the user
 * pick a theme, storing the choice in the draft chosen by the "index" query value. Cancel,
 * remove-customization and Save each act on that draft, then redirect to OpenDrilldown's
 * drilldown-sets tab. They redirect there too when NoDDEditStateException signals that the draft
 * is gone. Back returns to the items step with the same index.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.drilldown
{
    public class SaveDrilldownSetCust : DrilldownSetCustFrm
    {       
        #region Controls
        protected DrilldownSetEditTitle DrilldownSetEditTitle1;
        protected System.Web.UI.WebControls.Label lblTheme;
        protected System.Web.UI.WebControls.DropDownList ddlTheme;
        protected System.Web.UI.WebControls.Panel pnlError;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.WebControls.Button btnRemoveCust;
        protected System.Web.UI.WebControls.Button btnSave;
        #endregion

        #region Page
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on first load keeps the user's dropdown choice on postbacks.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }
        
        /// <summary>
        /// The index in this URL is what DrilldownSetCustFrm reads to find the draft.
        /// </summary>
        public static string GetRedirectAddress(int stateIndex)
        {
            return String.Format("~/drilldown/SaveDrilldownSetCust.aspx?index={0}", stateIndex);
        }

        /// <summary>
        /// Selects the draft's stored theme, so the dropdown must contain that ID as a value.
        /// </summary>
        private void MyDataBind()
        {
            int themeId = drilldownSetCustState.themeId;
            this.ddlTheme.SelectedValue = themeId.ToString();


            // Step 2 of 2
            DrilldownSetEditTitle1.SetStepInfo(2, 2);
            DrilldownSetEditTitle1.MyDataBindForCust(drilldownSetCustState.drilldownSetName);
        }

        /// <summary>
        /// int.Parse expects the dropdown's values to be numeric theme IDs.
        /// </summary>
        private void FetchData()
        {
            drilldownSetCustState.themeId = int.Parse(this.ddlTheme.SelectedValue);
        }
        #endregion

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                drilldownSetCustState.Cancel();
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
            catch (NoDDEditStateException)
            {
                // With no draft left there is nothing to cancel, so the user lands on the same tab
                // as on success.
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
        }

        protected void btnRemoveCust_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the customization through the draft state; the redirect is the same
                // whether it succeeds or the state is missing.
                drilldownSetCustState.RemoveCust();
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection is copied into the draft before Save, so the newly chosen theme is
                // what gets saved.
                FetchData();
                drilldownSetCustState.Save();
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
        }

        protected void btnBack_Click(Object sender, EventArgs e)
        {
            // Returns to the items step without copying the theme selection into the draft.
            Response.Redirect(DrilldownSetItemsCust.GetRedirectAddress(stateIndex));
        }
    }
}
