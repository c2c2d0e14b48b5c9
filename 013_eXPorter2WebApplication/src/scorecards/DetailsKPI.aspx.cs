/*
 * Shows the details of one KPI result: its value, target, difference, change, threshold colors and
 * thresholds, and where it came from. The KPI id comes from the query string; kpiResultId picks a
 * specific result, and without it the most recent result by execution date is shown. A go-back
 * entry is placed in DataStoreStruct by GetRedirectAddressJS and read again by goBackIdx to decide
 * whether the Back button is enabled and where it leads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.controls;
using eXPorter2Logic.scorecards;

namespace eXPorter2WebApplication.scorecards
{
    public partial class DetailsKPI : eXPorter2Controls.ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Stores the go-back information and returns an address in which {0} and {1} are left as
        /// literal placeholders for the KPI id and result id. For example, store index 7 gives
        /// "DetailsKPI.aspx?goBackIdx=7&amp;kpiId={0}&amp;kpiResultId={1}".
        /// </summary>
        public static string GetRedirectAddressJS(GoBackInfo goBackInfo){
            int goBackIdx = DataStoreStruct<GoBackInfo>.SetToStore(goBackInfo);

            string rst = string.Format("DetailsKPI.aspx?goBackIdx={0}", goBackIdx);

            rst += "&kpiId={0}";
            rst += "&kpiResultId={1}";

            return rst;
        }
        
        /// <summary>
        /// These three properties parse the query string on every read and give null when a value
        /// is missing or not a number.
        /// </summary>
        private int? goBackIdx
        {
            get
            {
                return Utils.ParseInt(Request["goBackIdx"]);
            }
        }

        private int? kpiId
        {
            get
            {
                return Utils.ParseInt(Request["kpiId"]);
            }
        }

        private int? kpiResultId
        {
            get
            {
                return Utils.ParseInt(Request["kpiResultId"]);
            }
        }

        private void MyDataBind()
        {
            // Without a KPI id there is nothing to show, so the user goes to the scorecards main
            // page.
            if (!kpiId.HasValue)
            {
                Response.Redirect(ScMain.GetRedirectAddress());
                return;
            }

            RepoKpi repoKpi = new RepoKpi();

            // Loads the KPI for the current user, passing whether that user has KPI rights; a null
            // result stops the page with an exception.
            Kpi kpi = repoKpi.GetKpi(kpiId.Value
                , Current.user.UserName
                , Current.UserIsKpi());
            if (kpi == null)
            {
                throw new Exception("KPI not found.");
            }

            lblName.Text = kpi.Name;

            KpiResult result;
            if (kpiResultId.HasValue)
            {
                // SingleOrDefault gives null when no result has the id and throws if more than one
                // matches.
                result = kpi.KpiResults
                    .Where(r => r.KpiResultId == kpiResultId.Value)
                    .SingleOrDefault();
            }
            else
            {
                // Without a requested id, the result with the latest execution date is used, or
                // null when the KPI has none.
                result = kpi.KpiResults.OrderByDescending(r => r.ExecutionDate).FirstOrDefault();
            }

            if (result != null)
            {
                lblExecutionDate.Text = result.ExecutionDate.ToString("yyyy-MM-dd hh:mm tt");
                lblAggrFunc.Text = Utils.PrintAggrFun((eXPorter2Common.EAggrFun)result.AggrFun);
                lblAggrValue.Text = string.Format("{0} {1}"
                    , Utils.PrintDecimal(result.AggrValue, kpi.DecimalPlaces)
                    , result.UnitOfMeasure);
                if (result.TargetValue != null)
                {
                    lblTargetValue.Text = Utils.PrintDecimal(result.TargetValue.Value, kpi.DecimalPlaces);
                    // The current smoothed target is appended only when it differs from the
                    // target; for example target 100 and smoothed 95 show "100 (current: 95)".
                    if (result.TargetSmoothValue != null && result.TargetSmoothValue != result.TargetValue.Value)
                    {
                        lblTargetValue.Text += string.Format(" (current: {0})", Utils.PrintDecimal(result.TargetSmoothValue.Value, kpi.DecimalPlaces));
                    }
                }
                else
                {
                    lblTargetValue.Text = "(none)";
                }
                if (result.Difference != null)
                {
                    lblDiffValue.Text = Utils.PrintDecimal(result.Difference.Value, kpi.DecimalPlaces);
                    if (result.DifferenceSmooth != null && result.DifferenceSmooth != result.Difference.Value)
                    {
                        lblDiffValue.Text += string.Format(" (current: {0})", Utils.PrintDecimal(result.DifferenceSmooth.Value, kpi.DecimalPlaces));
                    }
                }
                else
                {
                    lblDiffValue.Text = "(none)";
                }
                // With both change values present, change 12.5 and percentage 3.2 print as "12.5
                // (3.2%)"; with only the absolute change, just "12.5"; otherwise "(none)".
                if (result.Change != null && result.ChangePerc != null)
                {
                    lblChangeValue.Text = string.Format("{0} ({1}%)"
                        , Utils.PrintDecimal(result.Change.Value, kpi.DecimalPlaces)
                        , Utils.PrintDecimal(result.ChangePerc.Value, kpi.DecimalPlaces));
                }
                else if (result.Change != null)
                {
                    lblChangeValue.Text = string.Format("{0}"
                        , Utils.PrintDecimal(result.Change.Value, kpi.DecimalPlaces));
                }
                else
                {
                    lblChangeValue.Text = "(none)";
                }

                // Reads the first threshold configuration of the result; the five color cells and
                // four boundary labels for change and difference are filled from it.
                KpiResultThresholdConf resultThrConf = result.KpiResultThresholdConfs.First();

                tdChangeColor1.BgColor = Utils.IntColorToHex(resultThrConf.T1ChangeColor.Value, true);
                tdChangeColor2.BgColor = Utils.IntColorToHex(resultThrConf.T2ChangeColor.Value, true);
                tdChangeColor3.BgColor = Utils.IntColorToHex(resultThrConf.T3ChangeColor.Value, true);
                tdChangeColor4.BgColor = Utils.IntColorToHex(resultThrConf.T4ChangeColor.Value, true);
                tdChangeColor5.BgColor = Utils.IntColorToHex(resultThrConf.T5ChangeColor.Value, true);
                tdDiffColor1.BgColor = Utils.IntColorToHex(resultThrConf.T1DiffColor.Value, true);
                tdDiffColor2.BgColor = Utils.IntColorToHex(resultThrConf.T2DiffColor.Value, true);
                tdDiffColor3.BgColor = Utils.IntColorToHex(resultThrConf.T3DiffColor.Value, true);
                tdDiffColor4.BgColor = Utils.IntColorToHex(resultThrConf.T4DiffColor.Value, true);
                tdDiffColor5.BgColor = Utils.IntColorToHex(resultThrConf.T5DiffColor.Value, true);

                lblChangeValue12.Text = Utils.PrintDecimal(resultThrConf.T12ChangeValue.Value, kpi.DecimalPlaces);
                lblChangeValue23.Text = Utils.PrintDecimal(resultThrConf.T23ChangeValue.Value, kpi.DecimalPlaces);
                lblChangeValue34.Text = Utils.PrintDecimal(resultThrConf.T34ChangeValue.Value, kpi.DecimalPlaces);
                lblChangeValue45.Text = Utils.PrintDecimal(resultThrConf.T45ChangeValue.Value, kpi.DecimalPlaces);

                lblDiffValue12.Text = Utils.PrintDecimal(resultThrConf.T12DiffValue.Value, kpi.DecimalPlaces);
                lblDiffValue23.Text = Utils.PrintDecimal(resultThrConf.T23DiffValue.Value, kpi.DecimalPlaces);
                lblDiffValue34.Text = Utils.PrintDecimal(resultThrConf.T34DiffValue.Value, kpi.DecimalPlaces);
                lblDiffValue45.Text = Utils.PrintDecimal(resultThrConf.T45DiffValue.Value, kpi.DecimalPlaces);

                // A result tied to an EP execution is described by its dictionary, EP and columns;
                // a result without one is built from lower-level KPI results.
                if (result.KpiEPExecutionId != null)
                {
                    //ep-based kpi 

                    EP ep = repoKpi.GetEP(result.KpiEPExecution.IDReport);
                    if (ep == null)
                    {
                        throw new Exception("EP not found.");
                    }

                    string dictName = ep.Report.DictName;
                    string epName = ep.EPName;
                    string valueColumnDesc = result.ColValueDesc;
                    string dateColumnDesc = result.ColDateDesc;
                    // An empty date column description is reported as "no Date Column" rather than
                    // an empty quoted name.
                    string dateColumnDescStatement = string.IsNullOrEmpty(dateColumnDesc) ? "no Date Column" : string.Format("Date Column '{0}'", dateColumnDesc);
                    lblSource.Text = string.Format("Dictionary '{0}', EP '{1}', Value Column '{2}', {3}"
                        , dictName, epName, valueColumnDesc, dateColumnDescStatement);
                }
                else
                {
                    //from-KPIs kpi

                    List<KpiResult> lowerResults = result.KpiResultLowerKpiResults
                        .Select(lr => lr.LowerKpiResult)
                        .OrderBy(r => r.ExecutionDate)
                        .ToList();

                    // Distinct names keep their first-seen order after sorting by execution date;
                    // names A, B and A give "KPI 'A', 'B'", and no lower results give just "KPI ".
                    List<string> lowerKpiNames = lowerResults
                        .Select(r => r.KpiName)
                        .Distinct()
                        .ToList();
                    string summary = "KPI ";
                    for (int x = 0; x < lowerKpiNames.Count; x++)
                    {
                        string lowerKpiName = lowerKpiNames[x];
                        summary += string.Format("'{0}'", lowerKpiName);
                        if (x < lowerKpiNames.Count - 1)
                        {
                            summary += ", ";
                        }
                    }

                    lblSource.Text = summary;
                }
            }
            else
            {
                // When no result exists, only the execution date label is set; the other value
                // labels keep their markup text.
                lblExecutionDate.Text = "none";
            }

            bool kpiResultIdIsForHistoric = false;
            // A result counts as historic only when an id was requested and the chosen result is
            // not the same object as the latest one. Without an id the label always ends in
            // "(latest)", so an empty KPI reads "none (latest)".
            if (kpiResultId.HasValue)
            {
                KpiResult retrievedResult = kpi.KpiResults.OrderByDescending(r => r.ExecutionDate).FirstOrDefault();
                if (retrievedResult != result)
                {
                    kpiResultIdIsForHistoric = true;
                }
            }

            if (kpiResultIdIsForHistoric)
            {
                lblExecutionDate.Text += " (historic)";
            }
            else
            {
                lblExecutionDate.Text += " (latest)";
            }

            // Registers this page with the go-back control under the title "<KPI name> (details)".
            GoBackCtrl1.MyDataBind(new GoBackInfo(string.Format("{0} (details)", kpi.Name)));

            // Back stays enabled only when a store index was given and the store still holds an
            // entry that allows going back.
            if (goBackIdx != null)
            {
                GoBackInfo? goBackInfo = DataStoreStruct<GoBackInfo>.GetFromStore(goBackIdx.Value);
                if (!goBackInfo.HasValue || !goBackInfo.Value.canGoBack)
                {
                    btnBack.Enabled = false;
                }
            }
            else
            {
                btnBack.Enabled = false;
            }

            // The data link carries the requested result id as given, which may be null.
            lnkDetailsData.NavigateUrl = DetailsKPIData.GetRedirectAddress(kpiId.Value, kpiResultId);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Reads the store entry again at click time; when it is missing or does not allow
            // going back, the user goes to the scorecards main page instead.
            GoBackInfo? goBackInfo = DataStoreStruct<GoBackInfo>.GetFromStore(goBackIdx.Value);
            if (goBackInfo.HasValue && goBackInfo.Value.canGoBack)
            {
                Response.Redirect(goBackInfo.Value.url);
                return;
            }

            Response.Redirect(ScMain.GetRedirectAddress());
            return;
        }
    }
}
