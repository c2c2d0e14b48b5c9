/*
 * The last step of the drilldown-set wizard: it edits the set's name, summary, theme and flags,
 * then saves. The state comes from the DrillDownSetEditFrm base and is tied to stateIndex. Save
 * failures are stored in the state's saveException. The page then redirects to itself, shows the
 * message once and clears it. Cancel, success and a missing state all lead to the drilldown-set
 * list, and Back returns to the item-selection step.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Logic.drilldown;
using eXPorter2DataRepo;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.report;

namespace eXPorter2WebApplication.drilldown
{
    public partial class SaveDrilldownSet: DrillDownSetEditFrm
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling only on first load keeps the user's posted input for the button handlers.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// The state index travels as the "index" query parameter.
        /// </summary>
        public static string GetRedirectAddress(int stateIndex)
        {
            return string.Format("~/drilldown/SaveDrilldownSet.aspx?index={0}", stateIndex);
        }

        private void MyDataBind()
        {
            try
            {
                // The name and theme are read through the DrilldownSetEditOrCustState type.
                txtName.Text = ((DrilldownSetEditOrCustState)drilldownSetEditState).drilldownSetName;
                txtSummary.Text = drilldownSetEditState.summary;
                ddlTheme.SelectedValue = ((DrilldownSetEditOrCustState)drilldownSetEditState).themeId.ToString();

                // Reset-customization is offered only when editing an existing set. In that case,
                // a user who is not the owner cannot change allow-modify.
                if (!drilldownSetEditState.isEdition)
                    chkResetCust.Enabled = false;
                else
                {
                    if (!drilldownSetEditState.isUserTheOwner)
                        chkAllowModify.Enabled = false;
                    chkResetCust.Checked = drilldownSetEditState.resetCust;
                }
                chkAllowModify.Checked = drilldownSetEditState.allowModify;
                // A stored save error is shown once and then cleared, so a later reload does not
                // show it again.
                if (drilldownSetEditState.saveException != null)
                {
                    pnlError.Visible = true;
                    lblError.Text = drilldownSetEditState.saveException.Message;
                    drilldownSetEditState.saveException = null;
                }

                DrilldownSetEditTitle1.SetStepInfo(2, 2);
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
        }
        

        /// <summary>
        /// A blank or whitespace-only name throws. btnSave_Click's general catch stores that
        /// exception and shows its message.
        /// </summary>
        private void FetchData()
        {
            string drilldownSetName = txtName.Text.Trim();
            if (drilldownSetName.Length == 0)
                throw new Exception("Please provide a name for the drilldown set.");

            drilldownSetEditState.SetDrilldownSetName(drilldownSetName);
            drilldownSetEditState.summary = txtSummary.Text;
            ((DrilldownSetEditOrCustState)drilldownSetEditState).themeId = int.Parse(ddlTheme.SelectedValue);
            drilldownSetEditState.resetCust = chkResetCust.Checked;
            drilldownSetEditState.allowModify = chkAllowModify.Checked;
        }
        
         
        private DrilldownSetEditOrCustState.ESaveResult ActualSaveDrilldownSet()
        {
            DrilldownSetEditOrCustState.ESaveResult result = drilldownSetEditState.Save();
            return result;
        }
        


        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ((DrilldownSetEditOrCustState)drilldownSetEditState).Cancel();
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
                FetchData();
                DrilldownSetEditOrCustState.ESaveResult result = ActualSaveDrilldownSet();
                
                // A taken name does not throw. The message is stored and the page reloads with the
                // same index, so the user's input survives in the state.
                if (result == DrilldownSetEditOrCustState.ESaveResult.NameTaken)
                {
                    drilldownSetEditState.saveException = new Exception("There already exists a drilldown set with that name.");
                    // Passing false means Response.End is not called, so no ThreadAbortException
                    // reaches the general catch below.
                    Response.Redirect(SaveDrilldownSet.GetRedirectAddress(stateIndex), false);
                }

                else
                {
                    Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets), false);
                }
                
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
            catch (Exception ex)
            {
                // Any other failure, including the empty-name check, is stored in the state and
                // shown after this redirect.
                drilldownSetEditState.saveException = ex;
                Response.Redirect(SaveDrilldownSet.GetRedirectAddress(stateIndex));
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Back keeps the same state index, so earlier choices carry over to the items step.
            Response.Redirect(DrilldownSetItems.GetRedirectAddress(stateIndex));
        }

    }    
}
