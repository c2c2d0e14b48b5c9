/*
 * Page that runs the one-time initialization of the KPI given by kpiId. On first load it checks
 * that the KPI exists, is not a demo and is editable by the user. It then either explains why
 * initialization is not possible or shows the panel for a KPI-based or an EP-based KPI. The Init
 * button repeats the lookup and the permission check. It then initializes a KPI-based KPI directly
 * through KpiFeederOnKpi, or validates the chosen EP and its value and date columns and passes
 * them to the runtime variables page. Errors from the button are shown in pnlError instead of
 * being thrown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using eXPorter2Common;
using eXPorter2Logic.scorecards;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2Worker.scorecards;

namespace eXPorter2WebApplication.scorecards {
    public partial class InitKPI : KpiDesignerFrm {

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) MyDataBind();

            // HideError runs on every load, before postback event handlers, so an error shown by
            // btnInit_Click lasts only for that response.
            HideError();
        }

        public static string GetRedirectAddress(int kpiId) {
            return string.Format("~/scorecards/InitKPI.aspx?kpiId={0}", kpiId);
        }

        private int? kpiId {
            get {
                return Request["kpiId"].ParseInt();
            }
        }

        private void MyDataBind() {
            if (kpiId == null) {
                GoBack();
                return;
            }

            ScorecardManager scMgr = new ScorecardManager();
            Kpi kpi = scMgr.GetKpi(kpiId.Value);
            
            if (kpi == null) {
                throw new Exception("KPI not found.");
            }
            if (kpi.IsDemo) {
                throw new Exception("You cannot initialize demo KPIs.");
            }
            if (!kpi.CanBeEditedBy(Current.user.UserName, false)) {
                throw new Exception("You don't have permission to initialize this KPI.");
            }

            lblName.Text = kpi.Name;
            ECanInitKpi canInitKpi = kpi.CanInit();
            // When initialization is not possible, pnlInitKpi is hidden, Init is disabled and the
            // reason comes from GetErrorMsgNoInitPossible.
            if (canInitKpi != ECanInitKpi.Possible) {
                pnlInitKpi.Visible = false;
                btnInit.Enabled = false;
                lblInitNotPossible.Text = GetErrorMsgNoInitPossible(canInitKpi);
                return;
            }

            pnlNoInit.Visible = false;
            lblKpiName.Text = kpi.Name;
            lnkProperties.NavigateUrl = PropertiesKpi.GetRedirectAddress(kpi.KpiId);

            // Exactly one of the two init sub-panels stays visible, and a KPI-based KPI shows the
            // name of the first KpiOnKpis entry's base.
            if (kpi.IsKpiBased) {
                pnlInitEPBasedKpi.Visible = false;
                lblBaseKpiName.Text = kpi.KpiOnKpis.First().BaseKpi.Name;
            }
            else {
                pnlInitKpiBasedKpi.Visible = false;
            }
        }

        /// <summary>
        /// Possible maps to null because MyDataBind only calls this for other values, and any value
        /// not listed throws.
        /// </summary>
        private string GetErrorMsgNoInitPossible(ECanInitKpi canInitKpi) {
            switch (canInitKpi) {
                case ECanInitKpi.AlreadyInitialized:
                    return "Initialization has already been executed for this KPI.";
                case ECanInitKpi.ScoresExist:
                    return "Initialization is not possible anymore, as this KPI already has some scores.";
                case ECanInitKpi.LowLevelNoScores:
                    return "Initialization is not possible at this time, as the lower level KPI has no scores.";
                case ECanInitKpi.Possible:
                    return null;
                default:
                    throw new Exception("Unknown ECanInitKpi value.");
            }
        }

        private void ShowError(string errorMsg) {
            lblError.Text = errorMsg;
            pnlError.Visible = true;
        }

        private void HideError() {
            pnlError.Visible = false;
        }

        protected void btnInit_Click(object sender, EventArgs e) {
            try {
                ScorecardManager scMgr = new ScorecardManager();
                Kpi kpi = scMgr.GetKpi(kpiId.Value);

                if (kpi == null) {
                    throw new Exception("KPI not found.");
                }
                if (!kpi.CanBeEditedBy(Current.user.UserName, true)) {
                    throw new Exception("You don't have permission to initialize this KPI.");
                }

                if (kpi.IsKpiBased) {
                    InitKpiBasedKpi(kpi.KpiId);
                }
                else {
                    // The EP id comes from the hidden field, while the column ids are read
                    // straight from the posted ddlEPColumn and ddlEPDateColumn values. A missing
                    // value becomes an empty string before parsing, and any value that does not
                    // parse triggers the matching message.
                    int? baseEPReportId = hfBaseEPReportId.Value.ParseInt();
                    if (baseEPReportId == null) {
                        throw new Exception("Please select an EP.");
                    }
                    string epval = (Request["ddlEPColumn"] ?? "").Trim();
                    string epdatestr = (Request["ddlEPDateColumn"] ?? "").Trim();
                    int? epcolId = epval.ParseInt();
                    int? epdatecolId = epdatestr.ParseInt();
                    if (epcolId == null) {
                        throw new Exception("The EP needs to have a value column.");
                    }
                    if (epdatecolId == null) {
                        throw new Exception("The EP needs to have a date column.");
                    }

                    InitEPBasedKpi(baseEPReportId.Value, epcolId.Value, epdatecolId.Value, kpi.KpiId, kpi.GetAggrFreq());
                }
            }
            catch (Exception ex) {
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Only checks that the EP exists. The KPI id, the aggregation frequency, the EP and both
        /// column ids are all passed in the redirect address of the runtime variables page.
        /// </summary>
        private void InitEPBasedKpi(int idReport, int epColumnId, int epDateColumnId, int kpiId, EProperTimePeriod aggrFreq) {
            RepoKpi repoKpi = new RepoKpi();
            EP ep = repoKpi.GetEP(idReport);
            if (ep == null) {
                throw new Exception("EP not found.");
            }

            Response.Redirect(RuntimeVariablesSc.GetRedirectAddress_InitEPBasedKPI(kpiId, aggrFreq, idReport, epColumnId, epDateColumnId));
        }

        private void InitKpiBasedKpi(int kpiId) {
            RepoKpi repoKpi = new RepoKpi();
            Kpi kpi = repoKpi.GetKpi(kpiId, Current.user.UserName, Current.UserIsKpi());
            if (kpi == null) {
                throw new Exception("KPI not found");
            }

            // Save on repoKpi is called after Init and before the redirect, so the done page is
            // reached only once Save has returned.
            KpiFeederOnKpi feeder = new KpiFeederOnKpi(kpi, true);
            feeder.Init();
            repoKpi.Save();

            Response.Redirect(InitKPIDone.GetRedirectAddress_KpiBasedKpi(kpiId));
        }

        private void GoBack() {
            Response.Redirect(ScMain.GetRedirectAddressKpis());
        }

        protected void btnBack_Click(object sender, EventArgs e) {
            GoBack();
        }
    }
}
