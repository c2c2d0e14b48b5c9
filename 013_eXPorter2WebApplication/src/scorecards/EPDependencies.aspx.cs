/*
 * Page listing what depends on one EP, chosen by the reportId query parameter. On the first load
 * it fetches the EP and its linked KPIs. It then walks each KPI's descendants recursively into an
 * EPRelationsData, and binds the two KPI name lists to repeaters, hiding a row whose list is
 * empty. A missing or unparsable reportId sends the user to the scorecard main page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Utils;

namespace eXPorter2WebApplication.scorecards {

    public class EPDependencies : ePage {

        protected Label Label2;
        protected Label lblName;
        protected HtmlTableRow trKpiBased;
        protected Repeater repeaterKpiBased;
        protected HtmlTableRow trEPBased;
        protected Repeater repeaterEPBased;
        protected Label lblEP;

        public static string GetRedirectAddressJS() {
            // Returns a format template; callers fill in {0} with the report id.
            return "EPDependencies.aspx?reportId={0}";
        }

        private int? paramReportId {
            get { return eXPorter2Utils.Utils.ParseInt(Request["reportId"]); }
        }

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                MyDataBind();
            }
        }

        private void MyDataBind() {

            if (!paramReportId.HasValue) {
                Response.Redirect(ScMain.GetRedirectAddress());
                return;
            }

            var repo = new RepoKpi();
            EP ep = repo.GetEP(paramReportId.Value);
            // KPIs linked to this EP through KpiOnEPs, loaded into memory before the walk.
            var kpis = repo.db.KpiOnEPs.Where(ke => ke.IDReport == ep.IDReport).Select(ke => ke.Kpi).ToList();
            var epRelationsData = new EPRelationsData(ep, kpis);
            foreach (Kpi kpi in kpis) {
                GatherRelations(kpi, epRelationsData);
            }

            MyDataBind(epRelationsData);

        }

        private void MyDataBind(EPRelationsData epRelationsData) {
            if (epRelationsData.kpiBasedKpiList.Count > 0) {
                // Names only are bound; a KPI reached by two paths appears twice, because the walk
                // adds every descendant it finds.
                repeaterKpiBased.DataSource = epRelationsData.kpiBasedKpiList.Select(k => k.Name).ToList();
                repeaterKpiBased.DataBind();
            }
            else {
                trKpiBased.Visible = false;
            }
            if (epRelationsData.epBaseKpiList.Count > 0) {
                repeaterEPBased.DataSource = epRelationsData.epBaseKpiList.Select(k => k.Name).ToList();
                repeaterEPBased.DataBind();
            }
            else {
                trEPBased.Visible = false;
            }

            // Shows, for example, Q1 (Dictionary: "Sales").
            lblEP.Text = string.Format("{0} (Dictionary: \"{1}\")", epRelationsData.ep.EPName, epRelationsData.ep.Report.DictName);
        }

        /// <summary>
        /// Depth-first: each KPI's direct descendants are added before the walk goes into them, so
        /// the grandchildren follow their parent's siblings in the list.
        /// </summary>
        private void GatherRelations(Kpi kpi, EPRelationsData epRelationsData) {
            var descendants = kpi.DescendantKpiOnKpis.Select(dk => dk.Kpi).ToList();
            epRelationsData.kpiBasedKpiList.AddRange(descendants);
            foreach (Kpi desc in descendants) {
                GatherRelations(desc, epRelationsData);
            }
        }

    }

}
