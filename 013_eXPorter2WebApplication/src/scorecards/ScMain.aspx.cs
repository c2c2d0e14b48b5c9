/*
 * Scorecards home page with KPI and scorecard tabs. On the first request it either shows a
 * not-supported panel for IE 6 and older, or binds both grids with client link templates built
 * from a breadcrumb back-link to this page. It then selects the KPI tab when tab=kpis and enables
 * the create buttons only for KPI designers. The static helpers return this page's server, KPI-tab
 * and relative client addresses, plus matching GoBackInfo objects.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using eXPorter2Logic.scorecards;
using eXPorter2Logic;

namespace eXPorter2WebApplication.scorecards {
    public partial class ScMain : eXPorter2Controls.ePage {
        /// <summary>
        /// Breadcrumb label shared by both GoBackInfo helpers.
        /// </summary>
        private const string breadCrumbTitle = "home";

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                MyDataBind();
            }
        }

        public static string GetRedirectAddress() {
            return "~/scorecards/ScMain.aspx?";
        }

        public static string GetRedirectAddressKpis() {
            return "~/scorecards/ScMain.aspx?tab=kpis";
        }

        /// <summary>
        /// Relative address for client-side use. CreateScorecard and EditScorecard put it in their
        /// JSON replies.
        /// </summary>
        public static string GetRedirectAddressJs() {
            return "ScMain.aspx?";
        }

        private bool IsIE6() {
            // Example: IE with major version 6 matches and version 7 does not; no other browser
            // matches.
            return Request.Browser.IsBrowser("IE") && Request.Browser.MajorVersion <= 6;
        }

        public static GoBackInfo GetGoBackInfoKpis() {
            string backLink = GetRedirectAddressKpis();
            return new GoBackInfo(breadCrumbTitle, backLink);
        }

        public static GoBackInfo GetGoBackInfo() {
            string backLink = GetRedirectAddress();
            return new GoBackInfo(breadCrumbTitle, backLink);
        }

        private void MyDataBind() {
            if (IsIE6()) {
                pnlIE6NotSupported.Visible = true;
                tabs.Visible = false;
            } else {
                GoBackInfo goBackInfo;
                string showKpiHistoryHref;
                string showKpiHref;
                string openScorecardHref;
                bool kpiDesigner;

                goBackInfo = GetGoBackInfo();

                showKpiHref = DetailsKPI.GetRedirectAddressJS(goBackInfo);
                showKpiHistoryHref = HistoryKPI.GetRedirectAddressJS(goBackInfo, null);

                GridKpiList1.MyDataBind(showKpiHref, showKpiHistoryHref);

                // A new GoBackInfo is built for the scorecard grid instead of reusing the one
                // given to the KPI links.
                goBackInfo = GetGoBackInfo();
                openScorecardHref = OpenScorecard.GetRedirectAddressJS(goBackInfo);

                GridScorecardList1.MyDataBind(openScorecardHref);

                if (Request["tab"] == "kpis") {
                    // This label is a flag in the rendered page; it carries "1" only when
                    // tab=kpis.
                    lblStartOnKpisTab.Text = "1";
                }

                kpiDesigner = Current.UserIsKpiDesigner();

                // Both create buttons follow the same flag, so users who are not KPI designers see
                // them disabled rather than hidden.
                btnCreateKpi.Enabled = kpiDesigner;
                btnCreateScorecard.Enabled = kpiDesigner;
            }
        }

        protected void btnCreateScorecard_Click(object sender, EventArgs e) {
            Response.Redirect(CreateScorecard.GetRedirectAddress());
        }

        protected void btnCreateKpi_Click(object sender, EventArgs e) {
            Response.Redirect(CreateKPI.GetRedirectAddress());
        }
    }
}
