/*
 * Fills the edit and EP address labels and the add links for the daily, weekly and monthly KPI
 * definitions on the first request only. On postbacks it leaves them alone, so their values come
 * back from view state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication.controls
{
    public partial class SysLPConfigurationCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Each period uses its own edit page for its label and add link, and the shared
                // KpiLPEPs page, with a period-specific method, for its EP label.
                this.lblDailyEditUrl.Text = KpiLPDailyEdit.GetRedirectAddressJS();
                this.lblWeeklyEditUrl.Text = KpiLPWeeklyEdit.GetRedirectAddressJS();
                this.lblMonthlyEditUrl.Text = KpiLPMonthlyEdit.GetRedirectAddressJS();

                this.lnkAddDaily.NavigateUrl = KpiLPDailyEdit.GetRedirectAddressNew();
                this.lnkAddWeekly.NavigateUrl = KpiLPWeeklyEdit.GetRedirectAddressNew();
                this.lnkAddMonthly.NavigateUrl = KpiLPMonthlyEdit.GetRedirectAddressNew();

                this.lblDailyEPsUrl.Text = KpiLPEPs.GetRedirectAddressJSDaily();
                this.lblWeeklyEPsUrl.Text = KpiLPEPs.GetRedirectAddressJSWeekly();
                this.lblMonthlyEPsUrl.Text = KpiLPEPs.GetRedirectAddressJSMonthly();
            }
        }

    }
}
