/*
 * Confirmation page for deleting one drilldown, identified by the id query value. On the first
 * load it fetches the drilldown for the current user and sends users who may not delete it back to
 * the drilldown list. Otherwise it shows the drilldown's details and the drilldown sets that use
 * it. The Delete button fetches the drilldown again and rechecks permission before deleting and
 * saving; Cancel and a successful delete both return to the list.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Logic;


namespace eXPorter2WebApplication.drilldown
{
    public partial class DeleteDrilldown : DrilldownDesignerFrm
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
            int idDrilldown = Int32.Parse(Request["id"]);
            RepoDrilldown rd = new RepoDrilldown();
            Drilldown d = rd.GetDrilldown(idDrilldown, Current.user.UserName, Current.UserIsDrilldown());
            if (d != null)
            {
                if (!d.CanBeDeletedBy(Current.user.UserName))
                {
                    this.Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
                    return;
                }

                lblName.Text = d.Name;
                lblCreator.Text = d.CreatorName;
                lblSummary.Text = d.Summary;
                // Several items can point to the same set, so the sets are deduplicated and sorted
                // by name before binding; the panel stays hidden when no set uses this drilldown.
                if (d.DrilldownSetItems.Count() > 0)
                {
                    pnlDrilldownSets.Visible = true;
                    repeaterDrilldownSets.DataSource = d.DrilldownSetItems.Select(di => di.DrilldownSet).Distinct().OrderBy(d2 => d2.Name).ToList();
                    repeaterDrilldownSets.DataBind();
                }
            }
            else
            {
                this.ShowError("Drilldown not found");
                // Disabling Delete stops a postback for an id that was not found.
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
            Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int idDrilldown = Int32.Parse(Request["id"]);
                RepoDrilldown rd = new RepoDrilldown();
                Drilldown d = rd.GetDrilldown(idDrilldown, Current.user.UserName, Current.UserIsDrilldown());
                // The postback repeats the lookup and permission check instead of trusting the
                // first load; if either fails, nothing is deleted but the user is still sent back.
                if (d != null && d.CanBeDeletedBy(Current.user.UserName))
                {
                    rd.DeleteDrilldown(d);
                    rd.Save();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return;
            }
            // Reached only when the delete did not fail, so the error text set just above stays
            // on the page.
            this.GoBack();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            this.GoBack();
        }

    }

}
