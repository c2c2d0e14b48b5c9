/*
 * Edits KPIs for both creation and editing. A KPI is based either on another KPI or on an EP
 * column, and an EP-based KPI can have weekly and monthly companion KPIs. MyDataBind_Create and
 * MyDataBind_Edit share MyDataBindCommon for the base-KPI grid and the aggregation-frequency list.
 * They then fill text boxes, hidden fields, init labels and repeaters that render the EP's Date
 * and Sum columns and the initial selections into the page. FetchData goes the other way: it reads
 * controls and raw request values, throws on the first invalid input, and checks period
 * compatibility before returning a KpiEditFVM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2Logic.scorecards;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Configuration;

namespace eXPorter2WebApplication.scorecards
{
    public partial class EditKpiCtrl : eControl
    {
        #region CONTROL LIFECYCLE

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// thisKpi is null on create. The grid gets the KPI's own id when editing and null when
        /// creating.
        /// </summary>
        private void MyDataBindCommon(Kpi thisKpi)
        {
            RepoKpi repoKpi = new RepoKpi();
            if (thisKpi != null)
            {
                GridPickBaseKpi1.MyDataBind(thisKpi.KpiId);
            }
            else
            {
                GridPickBaseKpi1.MyDataBind(null);
            }

            if (thisKpi != null)
            {
                //bind
                KpiOnKpi kpiOnKpi = thisKpi.KpiOnKpis.FirstOrDefault();
                // Only the first KpiOnKpi is used. When there is none, the base-KPI text box and
                // hidden fields stay unfilled.
                if (kpiOnKpi != null)
                {
                    txtBaseKpiName.Text = kpiOnKpi.BaseKpi.Name;
                    hfBaseKpiName.Value = kpiOnKpi.BaseKpi.Name;
                    hfBaseKpiId.Value = kpiOnKpi.BaseKpiId.ToString();
                }
            }

            // Enum.GetValues returns one entry per member name, so Distinct removes values that
            // share a number.
            IEnumerable<EProperTimePeriod> lTpAll = ((EProperTimePeriod[])Enum.GetValues(typeof(EProperTimePeriod))).Cast<EProperTimePeriod>().Distinct();
            // Keeps only periods whose numeric value is at least EveryWeek. Each item's value is
            // that number as a string, and its text comes from Utils.PrintTimePeriod.
            ListItem[] lLiTps = lTpAll
                .Where(i => (int)i >= (int)EProperTimePeriod.EveryWeek)
                .Select(i => new ListItem(Utils.PrintTimePeriod(i), ((int)i).ToString())).ToArray();
            ddlProperAggrFreq.Items.AddRange(lLiTps);
            ddlProperAggrFreq.DataBind();

            // Defaults to EveryWeek. The edit path replaces this for KPI-based KPIs.
            ddlProperAggrFreq.SelectedValue = ((int)EProperTimePeriod.EveryWeek).ToString();
        }

        /// <summary>
        /// A new KPI starts EP-based, without the allow-modify flag and with relations hidden. The
        /// weekly and monthly characteristic controls get their additional-companion defaults.
        /// </summary>
        public void MyDataBind_Create()
        {
            MyDataBindCommon(null);

            chkAllowModify.Checked = false;

            rbEPBased.Checked = true;
            pnlRelations.Visible = false;

            EditCharacteristicsCtrl1.MyDataBind();

            EditCharacteristicsCtrlWeekly.MyDataBind_AdditionalWeekly();
            EditCharacteristicsCtrlMonthly.MyDataBind_AdditionalMonthly();
        }

        /// <summary>
        /// Calls First on the KPI's threshold configurations and on its KpiOnKpis or KpiOnEPs
        /// collection, chosen by IsKpiBased. The chosen collection therefore needs at least one
        /// row.
        /// </summary>
        public void MyDataBind_Edit(Kpi kpi)
        {
            MyDataBindCommon(kpi);

            txtName.Text = kpi.Name;

            chkAllowModify.Checked = kpi.AllowModify;
            // Only the KPI's owner can change the allow-modify flag; for others the box is shown
            // but disabled.
            chkAllowModify.Enabled = eXPorter2Logic.Current.user.UserName == kpi.Owner;

            EditCharacteristicsCtrl1.MyDataBind(kpi);

            KpiThresholdConf kpiThresholdConf = kpi.KpiThresholdConfs.First();
            EditThresholdsCtrl1.MyDataBind(kpiThresholdConf, kpi.DecimalPlaces);

            if (kpi.IsKpiBased)
            {
                KpiOnKpi kpiOnKpi = kpi.KpiOnKpis.First();

                rbKpiBased.Checked = true;

                // Restores the KPI's stored frequency over the EveryWeek default. The value has to
                // match one of the items listed above.
                ddlProperAggrFreq.SelectedValue = ((int)kpiOnKpi.ProperAggrFreq).ToString();
            }
            else
            {
                // Both flags start true, and any mismatch with a companion KPI clears them. They
                // only ever uncheck the copy boxes below.
                bool isSameCharacteristics = true;
                bool isSameThresholdDef = true;

                KpiOnEP kpiOnEP = kpi.KpiOnEPs.First();

                rbEPBased.Checked = true;
                hfBaseEPReportId.Value = kpiOnEP.IDReport.ToString();
                hfBaseEPSimpleTimePeriod.Value = kpiOnEP.Report.EP.SimpleTimePeriod.ToString();

                var repo = new RepoKpi();
                // A companion is a KpiOnKpi row whose FamilyEPBasedKpiId is this KPI and whose
                // FamilySimpleAF is weekly, or monthly below. SingleOrDefault throws if more than
                // one row matches.
                var kpiWeekly = repo.db.KpiOnKpis.Where(d => d.FamilyEPBasedKpiId == kpi.KpiId && d.FamilySimpleAF == (int)ESimpleKpiAF.Weekly).Select(d => d.Kpi).SingleOrDefault();
                bool checkWeeklyKpi = kpiWeekly != null;
                var kpiMonthly = repo.db.KpiOnKpis.Where(d => d.FamilyEPBasedKpiId == kpi.KpiId && d.FamilySimpleAF == (int)ESimpleKpiAF.Monthly).Select(d => d.Kpi).SingleOrDefault();
                bool checkMonthlyKpi = kpiMonthly != null;

                var ep = repo.GetEP(kpiOnEP.IDReport);
                // Maps the EP's stored period to a lower-case word. Any value other than daily,
                // weekly or monthly prints "none".
                string printedSimpleTimePeriod = ep.SimpleTimePeriod == (int)ESimpleTimePeriod.Daily ? "daily" : ep.SimpleTimePeriod == (int)ESimpleTimePeriod.Weekly ? "weekly" : ep.SimpleTimePeriod == (int)ESimpleTimePeriod.Monthly ? "monthly" : "none";

                txtBaseEPDisplay.Text = string.Format("{0} (Dictionary: {1}), Aggregation Frequency: {2}", ep.EPName, ep.Report.DictName, printedSimpleTimePeriod);

                // The init labels hold raw values: the period number, "1"/"0" flags for the
                // companions, and column ids. The date-column label stays unset when the EP has no
                // date column.
                txtInitSimpleTimePeriod.Text = ep.SimpleTimePeriod.ToString();
                txtInitChkWeekly.Text = checkWeeklyKpi ? "1" : "0";
                txtInitChkMonthly.Text = checkMonthlyKpi ? "1" : "0";
                txtInitSelectedColumnId.Text = kpiOnEP.IDReportColumn.ToString();
                if (kpiOnEP.IDReportColumnDate != null)
                {
                    txtInitSelectedDateColumnId.Text = kpiOnEP.IDReportColumnDate.Value.ToString();
                }

                if (checkWeeklyKpi)
                {
                    txtNameWeekly.Text = kpiWeekly.Name;
                    EditCharacteristicsCtrlWeekly.MyDataBind(kpiWeekly);

                    KpiThresholdConf kpiThresholdConfWeekly = kpiWeekly.KpiThresholdConfs.First();
                    EditThresholdsCtrlWeekly.MyDataBind(kpiThresholdConfWeekly, kpiWeekly.DecimalPlaces);

                    // The multiplier scales this KPI's target before it is compared with the
                    // weekly companion's target.
                    int targetMultiplierWeekly = ScorecardManager.GetTargetMultiplier(ep, ESimpleKpiAF.Weekly);

                    // Characteristics also count as different when the companion's ProperPot is
                    // not ScorecardManager's default weekly value.
                    if (!HasSameCharacteristics(kpi, kpiWeekly, targetMultiplierWeekly) || kpiWeekly.ProperPot != (int)ScorecardManager.defWeeklyPOT)
                    {
                        isSameCharacteristics = false;
                    }

                    if (!kpiThresholdConf.IsSameAs(kpiThresholdConfWeekly))
                    {
                        isSameThresholdDef = false;
                    }
                }
                else
                {
                    // With no weekly companion, the control gets the same default binding as on
                    // create.
                    EditCharacteristicsCtrlWeekly.MyDataBind_AdditionalWeekly();
                }

                if (checkMonthlyKpi)
                {
                    txtNameMonthly.Text = kpiMonthly.Name;
                    EditCharacteristicsCtrlMonthly.MyDataBind(kpiMonthly);

                    KpiThresholdConf kpiThresholdConfMonthly = kpiMonthly.KpiThresholdConfs.First();
                    EditThresholdsCtrlMonthly.MyDataBind(kpiThresholdConfMonthly, kpiMonthly.DecimalPlaces);

                    int targetMultiplierMonthly = ScorecardManager.GetTargetMultiplier(ep, ESimpleKpiAF.Monthly);

                    if (!HasSameCharacteristics(kpi, kpiMonthly, targetMultiplierMonthly) || kpiMonthly.ProperPot != (int)ScorecardManager.defMonthlyPOT)
                    {
                        isSameCharacteristics = false;
                    }

                    if (!kpiThresholdConf.IsSameAs(kpiThresholdConfMonthly))
                    {
                        isSameThresholdDef = false;
                    }
                }
                else
                {
                    EditCharacteristicsCtrlMonthly.MyDataBind_AdditionalMonthly();
                }

                // The copy boxes are only ever cleared here, never set.
                if (!isSameCharacteristics)
                {
                    chkCopyCharacteristics.Checked = false;
                }
                if (!isSameThresholdDef)
                {
                    chkCopyThresholdDef.Checked = false;
                }

                // Only Date and Sum columns are kept. The three repeaters get parallel lists in
                // the same order, so position i describes the same column in each.
                var cols = repo.GetEPColumns(kpiOnEP.IDReport).Where(c => c.dataType == EDataType.Date || c.dataType == EDataType.Sum).ToList();

                List<string> columnDescs = cols.Select(c => c.Description).ToList();
                RepeaterInitColumnDescs.DataSource = columnDescs;
                RepeaterInitColumnDescs.DataBind();

                List<string> columnIds = cols.Select(c => c.IDReportColumn.ToString()).ToList();
                RepeaterInitColumnIds.DataSource = columnIds;
                RepeaterInitColumnIds.DataBind();

                // "1" marks a Date column and "0" a Sum column.
                List<string> columnIsDates = cols.Select(c => c.dataType == EDataType.Date ? "1" : "0").ToList();
                RepeaterInitColumnIsDates.DataSource = columnIsDates;
                RepeaterInitColumnIsDates.DataBind();
            }

            // Relations are bound for both KPI-based and EP-based KPIs.
            KpiRelationsCtrl1.MyDataBind(kpi.KpiId);
        }


        /// <summary>
        /// Returns false when only one KPI has a target, or when AggrFun, DecimalPlaces or unit
        /// differ; a null unit counts as "". When both have targets, kpi1's target times
        /// targetMultiplier is compared with kpi2's target. Both are formatted by
        /// Utils.PrintDecimal with kpi1's decimal places, and the resulting texts must be equal.
        /// </summary>
        public bool HasSameCharacteristics(Kpi kpi1, Kpi kpi2, int targetMultiplier)
        {
            if ((kpi1.TargetValue != null) != (kpi2.TargetValue != null))
            {
                return false;
            }
            else if (kpi1.AggrFun != kpi2.AggrFun || kpi1.DecimalPlaces != kpi2.DecimalPlaces || ((kpi1.UnitOfMeasure ?? "") != (kpi2.UnitOfMeasure ?? "")))
            {
                return false;
            }
            else if (kpi1.TargetValue != null && kpi2.TargetValue != null)
            {
                // Example: kpi1 target 10 with multiplier 7 gives 70, which must print the same as
                // kpi2's target.
                decimal target1x30 = (decimal)kpi1.TargetValue * targetMultiplier;
                decimal target2 = (decimal)kpi2.TargetValue;

                string p1 = Utils.PrintDecimal(target1x30, kpi1.DecimalPlaces);
                string p2 = Utils.PrintDecimal(target2, kpi1.DecimalPlaces);

                if (p1 != p2)
                {
                    return false;
                }
            }

            return true;
        }

        
        /// <summary>
        /// Checks run in order, and the first failure throws an Exception whose message is shown to
        /// the user: name, then base KPI or EP fields, then companion names, then period
        /// compatibility. Companion characteristics and thresholds are fetched only when the
        /// matching copy box is unchecked.
        /// </summary>
        public KpiEditFVM FetchData()
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                throw new Exception("Please provide a name for the KPI.");
            }

            // Anything other than the KPI-based radio button is treated as EP-based.
            bool isKpiBased = rbKpiBased.Checked;

            KpiEditFVM kpiEditFVMRet = new KpiEditFVM
            {
                isKpiBased = isKpiBased,
                name = name,
                kpiOnEPEditFVM = null,
                kpiOnKpiEditFVM = null,
                thresholdsDef = null,
                thresholdsDefWeekly = null,
                thresholdsDefMonthly = null,
                allowModify = chkAllowModify.Checked
            };

            if (isKpiBased)
            {
                EProperTimePeriod properAggrFreq = (EProperTimePeriod)int.Parse(ddlProperAggrFreq.SelectedValue);

                // The base KPI id comes from a hidden field. An empty or non-numeric value gives
                // "Pick a base KPI."
                int? kpiBaseId = eXPorter2Utils.Utils.ParseInt(hfBaseKpiId.Value);
                if (kpiBaseId == null)
                {
                    throw new Exception("Pick a base KPI.");
                }
                string kpiBaseName = hfBaseKpiName.Value;

                kpiEditFVMRet.kpiOnKpiEditFVM = new KpiOnKpiEditFVM
                {
                      properAggrFreq = properAggrFreq
                    , baseKpiId = (int)kpiBaseId
                    , baseKpiName = kpiBaseName
                };
            }
            else
            {
                int? reportId = eXPorter2Utils.Utils.ParseInt(hfBaseEPReportId.Value);
                if (reportId == null)
                {
                    throw new Exception("Pick a base EP.");
                }

                // The column ids are read from raw request values rather than server controls. A
                // column is required, but the date column may be null.
                int? epColumnId = eXPorter2Utils.Utils.ParseInt(Request["ddlEPColumn"]);
                if (epColumnId == null)
                {
                    throw new Exception("Pick an EP column.");
                }

                int? epDateColumnId = eXPorter2Utils.Utils.ParseInt(Request["ddlEPDateColumn"]);

                int? epSimpleTimePeriod = eXPorter2Utils.Utils.ParseInt(hfBaseEPSimpleTimePeriod.Value);

                bool addKpiWeekly = chkAddKpiWeekly.Checked;
                bool addKpiMonthly = chkAddKpiMonthly.Checked;
                bool copyCharacteristics = chkCopyCharacteristics.Checked;
                bool copyThresholdDef = chkCopyThresholdDef.Checked;

                kpiEditFVMRet.kpiOnEPEditFVM = new KpiOnEPEditFVM
                {
                      epColumnId = (int)epColumnId
                    , epDateColumnId = epDateColumnId
                    , reportId = (int)reportId
                    , epSimpleTimePeriod = epSimpleTimePeriod
                    , addKpiWeekly = addKpiWeekly
                    , addKpiMonthly = addKpiMonthly
                };

                if (addKpiWeekly)
                {
                    string nameWeekly = txtNameWeekly.Text.Trim();
                    if (String.IsNullOrEmpty(nameWeekly))
                    {
                        throw new Exception("Please provide a name for the weekly KPI.");
                    }

                    kpiEditFVMRet.nameWeekly = nameWeekly;

                    // Names are compared case-insensitively, so "Sales" and "sales" collide. The
                    // check covers only the names in this form.
                    if (kpiEditFVMRet.name.ToLower() == kpiEditFVMRet.nameWeekly.ToLower())
                    {
                        throw new Exception("The weekly KPI name is already taken.");
                    }

                    // When copying is chosen, characteristicsWeekly is left unset.
                    if (!copyCharacteristics)
                    {
                        kpiEditFVMRet.characteristicsWeekly = EditCharacteristicsCtrlWeekly.FetchData();
                    }

                    if (!copyThresholdDef)
                    {
                        kpiEditFVMRet.thresholdsDefWeekly = EditThresholdsCtrlWeekly.FetchData();
                    }
                }

                if (addKpiMonthly)
                {
                    string nameMonthly = txtNameMonthly.Text.Trim();
                    if (String.IsNullOrEmpty(nameMonthly))
                    {
                        throw new Exception("Please provide a name for the monthly KPI.");
                    }

                    kpiEditFVMRet.nameMonthly = nameMonthly;

                    if (kpiEditFVMRet.name.ToLower() == kpiEditFVMRet.nameMonthly.ToLower())
                    {
                        throw new Exception("The monthly KPI name is already taken.");
                    }
                    // nameWeekly is null when no weekly KPI is added. The coalesced "" never
                    // equals the non-empty monthly name, so this check only fires when both
                    // companions are added.
                    if ((kpiEditFVMRet.nameWeekly ?? "").ToLower() == kpiEditFVMRet.nameMonthly.ToLower())
                    {
                        throw new Exception("The monthly KPI name is already taken.");
                    }

                    if (!copyCharacteristics)
                    {
                        kpiEditFVMRet.characteristicsMonthly = EditCharacteristicsCtrlMonthly.FetchData();
                    }

                    if (!copyThresholdDef)
                    {
                        kpiEditFVMRet.thresholdsDefMonthly = EditThresholdsCtrlMonthly.FetchData();
                    }
                }
            }

            // The main characteristics and thresholds are fetched for both KPI kinds, after the
            // kind-specific checks have passed.
            kpiEditFVMRet.characteristics = EditCharacteristicsCtrl1.FetchData();
            kpiEditFVMRet.thresholdsDef = EditThresholdsCtrl1.FetchData();

            // The base-KPI check runs only for KPI-based KPIs, because kpiOnKpiEditFVM is null
            // otherwise.
            CheckAggrFreqCompatibilityWithPot(kpiEditFVMRet);
            if (isKpiBased)
            {
                CheckAggrFreqCompatibilityWithBaseKpi(kpiEditFVMRet.kpiOnKpiEditFVM);
            }

            return kpiEditFVMRet;
        }

        /// <summary>
        /// The POT always comes from the main characteristics. For an EP-based KPI, the frequency
        /// comes from the EP's simple period, loaded again and converted to a proper time period.
        /// </summary>
        private void CheckAggrFreqCompatibilityWithPot(KpiEditFVM kpiEditFVM)
        {
            var pot = kpiEditFVM.characteristics.properPot;
            EProperTimePeriod properAggrFreq;
            if (kpiEditFVM.isKpiBased)
            {
                properAggrFreq = kpiEditFVM.kpiOnKpiEditFVM.properAggrFreq;
            }
            else
            {
                var repoKpi = new RepoKpi();
                var ep = repoKpi.GetEP(kpiEditFVM.kpiOnEPEditFVM.reportId);
                properAggrFreq = eXPorter2Utils.Utils.SimpleToProperTimePeriod((ESimpleTimePeriod)ep.SimpleTimePeriod);
            }

            TimePeriodCompatibility res = new TimePeriodCompatibility(pot, properAggrFreq);
            if (!res.isCompatible)
            {
                throw new Exception("The 'Period of Time' value must be divisible by the 'Aggregation Frequency' value.");
            }
        }

        private void CheckAggrFreqCompatibilityWithBaseKpi(KpiOnKpiEditFVM kpiOnKpiEditFVM)
        {
            EProperTimePeriod properAggrFreq = kpiOnKpiEditFVM.properAggrFreq;
            int baseKpiId = kpiOnKpiEditFVM.baseKpiId;

            TimePeriodCompatibility res = IsBaseAFCompatibleWithAF(properAggrFreq, baseKpiId);
            if (!res.isCompatible)
            {
                // Example: a base value of 1 prints the unit in singular, and 2 prints it in
                // plural, e.g. "2" followed by the plural unit name.
                bool isPlural = !(res.baseAggrFreqValue == 1);
                string message = string.Format("{0} {1}", res.baseAggrFreqValue, eXPorter2Utils.Utils.PrintTimeUnit(res.baseAggrFreqUnit, isPlural));
                throw new Exception(string.Format("This KPI cannot be based on KPI '{0}', because of Aggregation Frequency incompatibility. The aggregation frequency of KPI '{0}' is: {1}.", kpiOnKpiEditFVM.baseKpiName, message));
            }
        }

        /// <summary>
        /// Throws when the base KPI is not found. Otherwise the compatibility is built with the new
        /// frequency first and the base KPI's frequency second.
        /// </summary>
        private TimePeriodCompatibility IsBaseAFCompatibleWithAF(EProperTimePeriod properAggrFreq, int baseKpiId)
        {
            RepoKpi repoKpi = new RepoKpi();

            var baseKpi = repoKpi.GetKpiForce(baseKpiId);
            if (baseKpi == null)
            {
                throw new Exception(string.Format("KPI of ID={0} not found.", baseKpiId));
            }
            EProperTimePeriod baseAggrFreq = baseKpi.GetAggrFreq();

            TimePeriodCompatibility res = new TimePeriodCompatibility(properAggrFreq, baseAggrFreq);

            return res;
        }

        #endregion
    }
}
