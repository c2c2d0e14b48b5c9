/*
 * Shows which drilldowns were deleted during an EP save, reading the list from a DataStore entry
 * named by the storeIdx parameter. From here the user goes either on to the save page or back to
 * the drilldown list. Without parameters, outside an EP report, or when the stored summary is
 * gone, the user is sent to the EP designer instead.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;
using Resources;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class DrilldownsUsingEPDelSummary : eXPorter2Page<DrilldownsUsingEPDelSummaryParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null || DesignerParamsManager.reportType != EReport.EP)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary));
            }

            if (!IsPostBack)
            {
                SetTitle("Deleted Drilldowns");
                MyDataBind();
            }
        }


        /// <summary>
        /// index and storeIdx are added with &amp; straight after the printed designer parameters.
        /// </summary>
        public static string GetRedirectAddress(EPDesignerParams pars, int index, int storeIdx)
        {
            return string.Format("~/designer/DrilldownsUsingEPDelSummary.aspx{0}&index={1}&storeIdx={2}", pars.Print(), index, storeIdx);
        }

        public override string GetMenuTitle()
        {
            return "Deleted Drilldowns";
        }

        private void MyDataBind()
        {
            DrilldownDeleteSummary ds = DataStore<DrilldownDeleteSummary>.GetFromStore(Parameters.storeIdx);
            if (ds != null)
            {
                MyDataBind(ds);
                return;
            }
            HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary));
        }

        /// <summary>
        /// Exactly one of the two panels stays visible: the list of names when there is at least
        /// one, otherwise the nothing-deleted panel.
        /// </summary>
        private void MyDataBind(DrilldownDeleteSummary drilldownDeleteSummary)
        {
            if (drilldownDeleteSummary.drilldownNames.Count > 0)
            {
                pnlNothingDeleted.Visible = false;
                repeater1.DataSource = drilldownDeleteSummary.drilldownNames;
                repeater1.DataBind();
            }
            else
            {
                pnlDeleted.Visible = false;
            }
        }

        /// <summary>
        /// Done continues to the save page at the same index, while Back returns to the drilldown
        /// list; both first record the step as a cancel in the history.
        /// </summary>
        protected void btnDone_Click(object sender, EventArgs e)
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SaveEP.GetRedirectAddressBackFromChooseFileFolder(Parameters, Parameters.index));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(DrilldownsUsingEP.GetRedirectAddress(Parameters, Parameters.index));
        }
    }
}
