/*
 * Asks the user to confirm deleting a drilldown set. First load loads the set by id for the
 * current user and shows its name, creator and summary. A missing set shows an error and disables
 * delete, and a user who may not delete it is redirected to the drilldown sets tab. The delete
 * click loads the set again and checks permission again before deleting and saving. It then
 * returns to that tab.
 */
using System;

using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DeleteDrilldownSet : DrilldownDesignerFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        private void MyDataBind()
        {
            // Int32.Parse throws when the id is missing or not numeric.
            int idDrillDownSet = Int32.Parse(Request["id"]);
            var repo = new RepoDrilldown();
            DrilldownSet drillDownSet = repo.GetDrilldownSet(idDrillDownSet, Current.user.UserName, Current.UserIsDrilldown());
            if (drillDownSet != null)
            {
                if(!drillDownSet.CanBeDeletedBy(Current.user.UserName))
                {
                    Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
                    return;
                }
                lblName.Text = drillDownSet.Name;
                lblCreator.Text = drillDownSet.CreatorName;
                lblSummary.Text = drillDownSet.Summary;
            }
            else
            {
                ShowError("Drilldown set not found");
                btnDelete.Enabled = false;
            }
        }

        private void ShowError(string msg)
        {
            lblError.Text = msg;
            pnlError.Visible = true;
        }

        private void GoBack()
        {
            Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int idDrillDownSet = Int32.Parse(Request["id"]);
                var repo = new RepoDrilldown();
                DrilldownSet drillDownSet = repo.GetDrilldownSet(idDrillDownSet, Current.user.UserName, Current.UserIsDrilldown());
                // The set and the permission are checked again because a postback does not go
                // through MyDataBind's check. A missing set or a refused delete still goes back to
                // the list without an error.
                if (drillDownSet != null && drillDownSet.CanBeDeletedBy(Current.user.UserName))
                {
                    repo.DeleteDrilldownSet(drillDownSet);
                    // The delete takes effect only once Save is called on the same repository.
                    repo.Save();
                }
            }
            catch (Exception ex)
            {
                // The message is shown on this page and no redirect follows.
                ShowError(ex.Message);
                return;
            }
            GoBack();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            GoBack();
        }
    }
}
