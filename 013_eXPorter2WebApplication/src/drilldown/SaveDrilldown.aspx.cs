/*
 * Final wizard step for a drilldown: MyDataBind fills the form from the shared drilldownEditState,
 * and Save copies the form back through FetchData and saves it. Failures are stored in the state's
 * saveException and the page is reloaded with the same stateIndex, so the next first load shows
 * the message. A missing edit state sends the user to the drilldown list.
 */
using System;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public partial class SaveDrilldown : DrillPathEditFrm
    {
        #region EVENT HANDLERS

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        #endregion

        public static string GetRedirectAddress(int stateIndex)
        {
            return String.Format("~/drilldown/SaveDrilldown.aspx?index={0}",
                stateIndex

                );
        }

        private void MyDataBind()
        {
            try
            {
                txtName.Text = ((DrilldownEditOrCustState)drilldownEditState).drilldownName;
                txtSummary.Text = drilldownEditState.summary;
                ddlTheme.SelectedValue = ((DrilldownEditOrCustState)drilldownEditState).themeId.ToString();

                // With sets allowed, the radios follow the state: createDrilldownSet with an empty
                // set name checks "new set", a non-empty name checks "add to set", and otherwise
                // "no set" is checked.
                if (drilldownEditState.allowCreatingDrilldownSet)
                {
                    if (drilldownEditState.createDrilldownSet)
                    {
                        if (String.IsNullOrEmpty(drilldownEditState.newDrilldownSetName))
                        {
                            rbNewSet.Checked = true;
                        }
                        else
                        {
                            rbAddToSet.Checked = true;
                        }
                    }
                    else
                    {
                        rbNoSet.Checked = true;
                    }
                    ddlAddToSet.DataSource = drilldownEditState.GetUpdatableDrilldownSetNames();
                    ddlAddToSet.DataBind();
                    chkResetCust.Enabled = false;
                }
                else
                {
                    // Without set creation, the radios are locked to "no set" and only the reset
                    // checkbox reflects the state.
                    rbNoSet.Enabled = false;
                    rbNewSet.Enabled = false;
                    rbAddToSet.Enabled = false;

                    rbNoSet.Checked = true;
                    chkResetCust.Checked = drilldownEditState.resetCust;
                }
                chkAllowModify.Checked = drilldownEditState.allowModify;
                // The error is cleared after it is shown, so a later reload does not repeat it.
                if (drilldownEditState.saveException != null)
                {
                    pnlError.Visible = true;
                    lblError.Text = drilldownEditState.saveException.Message;
                    drilldownEditState.saveException = null;
                }

                // Editing has three steps and creating has four, so this page is shown as the last
                // one of either.
                if (drilldownEditState.isEdition == true)
                {
                    if (drilldownEditState.isUserTheOwner == false)
                    {
                        chkAllowModify.Enabled = false;
                    }
                    this.DrilldownEditTitle1.SetStepInfo(3, 3);
                }
                else
                {
                    this.DrilldownEditTitle1.SetStepInfo(4, 4);
                }
            }
            catch (NoDDEditStateException ex)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
        }

        /// <summary>
        /// The name is checked first, so a blank name changes nothing in the state. The thrown
        /// message, or a FormatException from a non-integer theme value, reaches the user through
        /// btnSave's saveException path. newDrilldownSetName is set only for "add to set" with an
        /// item chosen, and is null otherwise.
        /// </summary>
        private void FetchData()
        {
            String name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                throw new Exception("Please provide a name for the drilldown.");
            }
            drilldownEditState.SetDrilldownName(name);
            drilldownEditState.summary = txtSummary.Text;
            ((DrilldownEditOrCustState)drilldownEditState).themeId = int.Parse(ddlTheme.SelectedValue);
            drilldownEditState.createDrilldownSet = rbNewSet.Checked || rbAddToSet.Checked;
            drilldownEditState.newDrilldownSetName = rbAddToSet.Checked && ddlAddToSet.SelectedIndex >= 0 ? ddlAddToSet.SelectedValue : null;
            drilldownEditState.resetCust = chkResetCust.Checked;
            drilldownEditState.allowModify = chkAllowModify.Checked;
        }

        #region BUTTONS EVENTS

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ((DrilldownEditOrCustState)drilldownEditState).Cancel();
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
            catch (NoDDEditStateException ex)
            {
                // no drilldown edit state - the drilldown has been saved!
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
        }
        /// <summary>
        /// A taken name is reported like any other error: an exception is stored and this page is
        /// reloaded. Both success-path redirects pass false, so the response is not ended inside
        /// the try.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                FetchData();
                DrilldownEditState.ESaveResult saveResult = drilldownEditState.Save();
                if (saveResult == DrilldownEditState.ESaveResult.NameTaken)
                {
                    drilldownEditState.saveException =
                        new Exception("There already exists a drilldown with that name.");
                    Response.Redirect(GetRedirectAddress(stateIndex),
                        false
                        );
                }
                else
                {
                    Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns),
                        false
                        );
                }
            }
            catch (NoDDEditStateException ex)
            {
                // no drilldown edit state - the drilldown has been saved!
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
            catch (Exception ex)
            {
                drilldownEditState.saveException = ex;
                Response.Redirect(GetRedirectAddress(stateIndex));
            }
        }
        #endregion

        /// <summary>
        /// Returns to the levels step without FetchData, so edits on this form are not copied into
        /// the state.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect(DrillPathLevels.GetRedirectAddress(stateIndex));
        }
    }
}
