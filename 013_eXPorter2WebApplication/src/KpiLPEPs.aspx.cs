/*
 * Shows the EPs linked to a daily, weekly or monthly KPI LP definition. The choice comes from the
 * request flags: daily is checked first, then weekly, and monthly is used otherwise. On first load
 * it fills the dropdown with that period's definitions, writes the requested id into a label for
 * client scripts, and puts the grid and assignment JSON URLs into labels. Errors appear in
 * pnlError, which is hidden again on every postback. The back button returns to the system LP tab.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.kpiLP;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using System.Web;

namespace eXPorter2WebApplication
{
    public partial class KpiLPEPs : eXPorter2Page<KpiLPEPsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                MyDataBind();
            }
            else
            {
                // Hiding the panel on each postback means an error is shown only in the response
                // to the request that caused it.
                pnlError.Visible = false;
            }
        }

        /// <summary>
        /// Each of these three methods returns a format string that still contains the {0}
        /// placeholder for the id, so the caller must substitute it. The "=1" value matches the
        /// check in KpiLPEPsParams.Gather.
        /// </summary>
        public static string GetRedirectAddressJSDaily()
        {
            return "KpiLPEPs.aspx?daily=1&id={0}";
        }
        public static string GetRedirectAddressJSWeekly()
        {
            return "KpiLPEPs.aspx?weekly=1&id={0}";
        }
        public static string GetRedirectAddressJSMonthly()
        {
            return "KpiLPEPs.aspx?monthly=1&id={0}";
        }

        public override string GetMenuTitle()
        {
            // The order is the same as in MyDataBind. If no flag is set, "Monthly" is returned.
            if (Parameters.daily)
            {
                return "Daily KPI LPs - EPs";
            }
            else if (Parameters.weekly)
            {
                return "Weekly KPI LPs - EPs";
            }
            else
            {
                return "Monthly KPI LPs - EPs";
            }
        }

        private void ShowError(string errorMsg)
        {
            pnlError.Visible = true;
            lblError.Text = errorMsg;
        }

        private void MyDataBind()
        {
            // Each branch hides the title labels of the other two periods, so only the matching
            // title remains visible.
            if (Parameters.daily)
            {
                SetTitle("Daily KPI LPs - EPs");
                lblTitleWeekly.Visible = false;
                lblTitleMonthly.Visible = false;
                MyDataBindDaily();
            }
            else if (Parameters.weekly)
            {
                SetTitle("Weekly KPI LPs - EPs");
                lblTitleDaily.Visible = false;
                lblTitleMonthly.Visible = false;
                MyDataBindWeekly();
            }
            else
            {
                SetTitle("Monthly KPI LPs - EPs");
                lblTitleDaily.Visible = false;
                lblTitleWeekly.Visible = false;
                MyDataBindMonthly();
            }
        }

        #region daily
        /// <summary>
        /// Projects each daily definition to an id and a display name, materializes the list, and
        /// binds it as value and text. It relies on id having been parsed by Gather, and any
        /// exception, including a null id, is shown through ShowError.
        /// </summary>
        private void MyDataBindDaily()
        {
            try
            {
                RepoBasic repoBasic = new RepoBasic();

                var kpiLPs = from d in repoBasic.db.KpiLPDailyDefs
                             select new { id = d.KpiLPDailyDefId, displayName = KpiLPDailyDefFVM.GetDisplayName(d) };
                this.ddlKPILPs.DataSource = kpiLPs.ToList();
                ddlKPILPs.DataTextField = "displayName";
                ddlKPILPs.DataValueField = "id";
                ddlKPILPs.DataBind();
                this.lblKpiLPFilterValue.Text = this.Parameters.id.Value.ToString();// JsonKpiLPs.getUrlEPs scrips need it in client side

                lblGridUrl.Text = JsonKpiLPs.GetUrlEPsDaily();
                lblAssignUrl.Text = JsonKpiLPs.GetUrlAssignEPsDaily();
            }
            catch (Exception exc)
            {
                ShowError(exc.Message);
            }
        }
        #endregion

        #region weekly
        /// <summary>
        /// Same steps as the daily binding, using the weekly definitions and the weekly JSON URLs.
        /// </summary>
        private void MyDataBindWeekly()
        {
            try
            {
                RepoBasic repoBasic = new RepoBasic();

                var kpiLPs = from d in repoBasic.db.KpiLPWeeklyDefs
                             select new { id = d.KpiLPWeeklyDefId, displayName = KpiLPWeeklyDefFVM.GetDisplayName(d) };
                this.ddlKPILPs.DataSource = kpiLPs.ToList();
                ddlKPILPs.DataTextField = "displayName";
                ddlKPILPs.DataValueField = "id";
                ddlKPILPs.DataBind();
                this.lblKpiLPFilterValue.Text = this.Parameters.id.Value.ToString();// JsonKpiLPs.getUrlEPs scrips need it in client side

                lblGridUrl.Text = JsonKpiLPs.GetUrlEPsWeekly();
                lblAssignUrl.Text = JsonKpiLPs.GetUrlAssignEPsWeekly();
            }
            catch (Exception exc)
            {
                ShowError(exc.Message);
            }
        }
        #endregion

        #region monthly
        /// <summary>
        /// Same steps as the daily binding, using the monthly definitions and the monthly JSON
        /// URLs.
        /// </summary>
        private void MyDataBindMonthly()
        {
            try
            {
                RepoBasic repoBasic = new RepoBasic();

                var kpiLPs = from d in repoBasic.db.KpiLPMonthlyDefs
                             select new { id = d.KpiLPMonthlyDefId, displayName = KpiLPMonthlyDefFVM.GetDisplayName(d) };
                this.ddlKPILPs.DataSource = kpiLPs.ToList();
                ddlKPILPs.DataTextField = "displayName";
                ddlKPILPs.DataValueField = "id";
                ddlKPILPs.DataBind();
                this.lblKpiLPFilterValue.Text = this.Parameters.id.Value.ToString();// JsonKpiLPs.getUrlEPs scrips need it in client side

                lblGridUrl.Text = JsonKpiLPs.GetUrlEPsMonthly();
                lblAssignUrl.Text = JsonKpiLPs.GetUrlAssignEPsMonthly();
            }
            catch (Exception exc)
            {
                ShowError(exc.Message);
            }
        }
        #endregion

        protected void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception exc)
            {
                ShowError(exc.Message);
            }
        }

        /// <summary>
        /// HistoryManager is told about the cancel before the redirect, and the redirect goes to
        /// the system LP tab.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(GlobalSettings.GetRedirectAddress(GlobalSettings.ETab.sysLP));
        }
    }
}
