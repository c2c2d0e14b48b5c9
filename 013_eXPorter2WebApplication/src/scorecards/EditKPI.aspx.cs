/*
 * Page that edits an existing KPI identified by the kpiId query value. The first request loads the
 * KPI, checks that the user may edit it and fills EditKpiCtrl1. A save arrives as a postback
 * carrying btnSaveClick=1 and is answered with a JSON object instead of the page. Before ModifyKPI
 * runs, the save rejects a base KPI that would create a cycle and an aggregation frequency that
 * KPIs built on this one cannot accept, so a rejected edit changes nothing. Cancel and a missing
 * id go back to the KPI list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Text;
using eXPorter2DataRepo.models;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;
using eXPorter2Common;

using Microsoft.Win32.TaskScheduler;
using eXPorter2Configuration;
using System.Web.Script.Serialization;
using eXPorter2Logic;

namespace eXPorter2WebApplication.scorecards {
    public partial class EditKPI : KpiDesignerFrm {

        protected void Page_Load(object sender, EventArgs e) {
            // Any other postback, such as the cancel button, goes through normal event handling.
            if (!IsPostBack) MyDataBind();
            else if (Request["btnSaveClick"] == "1") OnBtnSaveClick();
        }

        public static string GetRedirectAddress() {
            return string.Format("~/scorecards/EditKPI.aspx?");
        }

        private int? kpiId {
            get {
                // Null when kpiId is absent or does not parse, which MyDataBind turns into a
                // redirect; in the save path, .Value on null throws inside the try and is reported
                // as JSON.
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
            if (!kpi.CanBeEditedBy(Current.user.UserName, false)) {
                throw new Exception("You don't have permission to edit this KPI.");
            }

            EditKpiCtrl1.MyDataBind_Edit(kpi);
        }

        private void OnBtnSaveClick() {
            try {
                // Clearing headers and buffered output means the reply holds only the JSON written
                // below, and Response.End stops the rest of the page from rendering.
                Response.ClearHeaders();
                Response.Clear();
                Response.ContentType = "text/json";

                KpiEditFVM editKpiFVM = EditKpiCtrl1.FetchData();
                if (editKpiFVM.isKpiBased) {
                    int firstKpiId = kpiId.Value;
                    int secondKpiId = editKpiFVM.kpiOnKpiEditFVM.baseKpiId;
                    // Looks for the chosen base among the KPIs built on the KPI being edited. For
                    // example, editing KPI 5 to base it on KPI 9, where 9 already depends on 5,
                    // returns true.
                    bool kpiBasedOnKpi = IsKpiBasedOnKpi(secondKpiId, firstKpiId);
                    if (kpiBasedOnKpi) {
                        throw new Exception(string.Format("This KPI cannot be based on KPI '{0}', because this would create a circular dependency.", editKpiFVM.kpiOnKpiEditFVM.baseKpiName));
                    }
                }
                CheckAggrFreqCompatibilityWithHigherKpis(editKpiFVM);

                ScorecardManager scMgr = new ScorecardManager();
                scMgr.ModifyKPI(kpiId.Value, editKpiFVM);

                // On success the message holds the EditKPIDone address for the client instead of a
                // text message.
                var retVal = new { success = true, message = EditKPIDone.GetRedirectAddressJs(kpiId.Value)};
                JavaScriptSerializer jss = new JavaScriptSerializer();
                string strRetVal = jss.Serialize(retVal);

                Response.Write(strRetVal);
            }
            catch (Exception ex) {
                var retVal = new { success = false, message = ex.Message };
                JavaScriptSerializer jss = new JavaScriptSerializer();
                string strRetVal = jss.Serialize(retVal);

                Response.Write(strRetVal);
            }

            Response.End();
        }

        /// <summary>
        /// Takes the new frequency from the base KPI's properAggrFreq for a KPI-based edit, or
        /// converts the chosen EP's simple time period to a proper period. Each KPI in
        /// DescendantKpiOnKpis is checked against it with TimePeriodCompatibility. Every
        /// incompatible one is listed as "name : value unit", with the plural unit form whenever
        /// the value is not 1. Any entry makes the method throw with the whole list.
        /// </summary>
        private void CheckAggrFreqCompatibilityWithHigherKpis(KpiEditFVM kpiEditFVM) {
            int kpiId = this.kpiId.Value;
            ScorecardManager scMgr = new ScorecardManager();
            Kpi kpi = scMgr.GetKpi(kpiId);
            if (kpi == null) {
                throw new Exception("KPI not found.");
            }

            EProperTimePeriod aggrFreq;
            if (kpiEditFVM.isKpiBased) {
                aggrFreq = kpiEditFVM.kpiOnKpiEditFVM.properAggrFreq;
            }
            else {
                RepoKpi repo = new RepoKpi();
                EP ep = repo.GetEP(kpiEditFVM.kpiOnEPEditFVM.reportId);
                aggrFreq = ((ESimpleTimePeriod)ep.SimpleTimePeriod).SimpleToProperTimePeriod();
            }

            List<string> incompatibleKpiStrs = new List<string>();

            List<Kpi> descendantKpis = kpi.DescendantKpiOnKpis.Select(kok => kok.Kpi).ToList();
            foreach (Kpi descendantKpi in descendantKpis) {
                EProperTimePeriod kpiAggrFreq = descendantKpi.GetAggrFreq();
                TimePeriodCompatibility comp = new TimePeriodCompatibility(kpiAggrFreq, aggrFreq);
                if (!comp.isCompatible) {
                    bool multiple = comp.aggrFreqValue != 1;
                    string aggrFreqStr = string.Format("{0} {1}", comp.aggrFreqValue, comp.aggrFreqUnit.PrintTimeUnit(multiple));
                    incompatibleKpiStrs.Add(string.Format("{0} : {1}", descendantKpi.Name, aggrFreqStr));
                }
            }

            if (incompatibleKpiStrs.Count > 0) {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("The Aggregation Frequency in this KPI cannot be lower then in KPIs based on this KPI. Here is the list of higher-level KPIs and their aggregation frequency values:");
                foreach (string str in incompatibleKpiStrs) {
                    sb.AppendLine(str);
                }
                throw new Exception(sb.ToString());
            }
        }

        /// <summary>
        /// Recurses depth-first through the KPIs built on secondKpiId and returns true as soon as
        /// firstKpiId appears at any depth. An id that GetKpiForce cannot find contributes false.
        /// </summary>
        private bool IsKpiBasedOnKpi(int firstKpiId, int secondKpiId) {
            RepoKpi repoKpi = new RepoKpi();
            Kpi secondKpi = repoKpi.GetKpiForce(secondKpiId);
            if (secondKpi != null) {
                List<Kpi> secondKpiBasedKpis = secondKpi.DescendantKpiOnKpis.Select(k => k.Kpi).ToList();
                bool basedOnSecond = secondKpiBasedKpis.Any(k => k.KpiId == firstKpiId);
                if (basedOnSecond) return true;
                else {
                    foreach (Kpi kpi in secondKpiBasedKpis) {
                        bool basedOnThird = IsKpiBasedOnKpi(firstKpiId, kpi.KpiId);
                        if (basedOnThird) return true;
                    }
                }
            }

            return false;
        }

        protected void btnCancel_Click(object sender, EventArgs e) {
            GoBack();
        }

        private void GoBack() {
            Response.Redirect(ScMain.GetRedirectAddressKpis());
        }
    }
}
