using System;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Utils;
using System.Data;

namespace eXPorter2WebApplication.scorecards
{
    //! A wrapper class for a KPIResult of a KPI, providing formatted values of it.
    /*! A wrapper class for a KPIResult of a KPI, providing formatted values of it. */
    class KpiInScorecardFVM
    {
        //! The KPI of the wrapped KPIResult.
        public Kpi kpi { get; private set; }
        //! The KPIResult instance of the wrapper.
        KpiResult _kpiResult;

        //! FVM constructor
        /*! Create a KPIResult-less FVM. The latest KPIResult of the KPI is used when needed.
            \param kpi The kpi to wrap.
        */
        public KpiInScorecardFVM(Kpi kpi) { this.kpi = kpi; }

        //! FVM constructor
        /*! Create an FVM.
            \param kpiResult The kpiResult to wrap.
        */
        public KpiInScorecardFVM(KpiResult kpiResult)
        {
            // Taking the KPI from the result keeps kpi and kpiResult consistent, so the lookup in
            // kpiResult is never needed.
            kpi = kpiResult.Kpi;
            this._kpiResult = kpiResult;
        }

        //! Getter for the kpiResult instance of the wrapper.
        public KpiResult kpiResult
        {
            // The latest result is looked up once, by highest ExecutionDate, and cached; every
            // getter below goes through this property. A KPI with no results leaves it null, so
            // the lookup repeats on each access and all getters fall back to empty values.
            get {
                if (_kpiResult == null)
                    _kpiResult = kpi.KpiResults.OrderByDescending(r => r.ExecutionDate).FirstOrDefault();
                return _kpiResult;
            }
        }

        //! Getter for the POT of the wrapped KPIResult.
        public string POT
        {
            get
            {
                // With a result, the period comes from that result's stored period; without one,
                // it falls back to the KPI's own definition.
                if (kpiResult != null)
                    return ((EProperTimePeriod)kpiResult.ProperPot).PrintTimePeriod();
                else
                    return kpi.PrintPOT();
            }
        }

        //! Getter for the execution date of the KPI prior to the wrapped one as a string.
        public string PrevExecDate
        {
            get
            {
                DateTime? d = PrevExecDateDate;
                // A missing previous result gives an empty string, not a null, so cells render
                // blank.
                if (d == null)
                    return "";
                else
                    return d.Value.ToString("dd-MM-yyyy");
            }
        }

        //! Getter for the execution date of the KPI prior to the wrapped one as a DateTime.
        public DateTime? PrevExecDateDate
        {
            get
            {
                if (kpiResult != null && kpiResult.PrevKpiResultExecDate != null)
                    return kpiResult.PrevKpiResultExecDate.Value;
                else
                    return null;
            }
        }

        //! Getter for the execution date of the wrapped KPIResult as a string.
        public string LatestExecDate
        {
            get
            {
                DateTime? d = LatestExecDateDate;
                if (d == null)
                    return "";
                else
                    return d.Value.ToString("dd-MM-yyyy");
            }
        }

        //! Getter for the execution date of the wrapped KPIResult as a DateTime.
        public DateTime? LatestExecDateDate
        {
            get
            {
                if (kpiResult != null)
                    return kpiResult.ExecutionDate;
                else
                    return null;
            }
        }

        string PrintQuarter(DateTime aggrTimeFrameStart)
        {
            string dateRange = aggrTimeFrameStart.Year.ToString() + " ";

            // The quarter comes from the start month alone, e.g. a frame starting in May prints
            // "2020 Q2".
            if (aggrTimeFrameStart.Month <= 3)
                dateRange += "Q1";
            else if (aggrTimeFrameStart.Month <= 6)
                dateRange += "Q2";
            else if (aggrTimeFrameStart.Month <= 9)
                dateRange += "Q3";
            else if (aggrTimeFrameStart.Month <= 12)
                dateRange += "Q4";

            return dateRange;
        }

        string PrintQuarterRange(DateTime aggrTimeFrameStart)
        {
            string dateRange = aggrTimeFrameStart.Year.ToString() + " ";

            // Only the start month decides the half: months 1 to 3 print "Q1 - Q2" and every later
            // month prints "Q3 - Q4".
            if (aggrTimeFrameStart.Month <= 3)
                dateRange += "Q1 - Q2";
            else
                dateRange += "Q3 - Q4";

            return dateRange;
        }

        string PrintDay(DateTime executionDate)
        {
            string dayName = Enum.GetName(typeof(DayOfWeek), executionDate.DayOfWeek);
            return string.Format("{0} {1}", executionDate.ToString("yyyy-MM-dd"), dayName);
        }

        string PrintDayWithHour(DateTime executionDate)
        {
            string dayName = Enum.GetName(typeof(DayOfWeek), executionDate.DayOfWeek);
            return string.Format("{0} {1} {2}", executionDate.ToString("yyyy-MM-dd"), dayName, executionDate.ToString("HH:mm"));
        }

        string PrintWeek(DateTime aggrTimeFrameStart, DateTime executionDate)
        {
            string s1 = aggrTimeFrameStart.ToString("yyyy-MM-dd");
            string s2 = executionDate.ToString("yyyy-MM-dd");
            return string.Format("{0} - {1}", s1, s2);
        }

        string PrintMonth(DateTime aggrTimeFrameStart)
        {
            // Month names are fixed to en-US so the text does not follow the server or request
            // culture.
            System.Globalization.CultureInfo myDay = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            return aggrTimeFrameStart.ToString("yyyy MMMM", myDay);
        }

        string PrintMonthRange(DateTime aggrTimeFrameStart, int monthCount)
        {
            System.Globalization.CultureInfo myDay = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            DateTime aggrTimeFrameEnd = aggrTimeFrameStart.AddMonths(monthCount);
            // The year is repeated on the end month only when the range crosses a year boundary,
            // e.g. start November 2020 plus 2 months prints "2020 November - 2021 January".
            if (aggrTimeFrameStart.Year == aggrTimeFrameEnd.Year)
            {
                return string.Format("{0} - {1}",
                    aggrTimeFrameStart.ToString("yyyy MMMM", myDay),
                    aggrTimeFrameEnd.ToString("MMMM", myDay)
                    );
            }
            else
            {
                return string.Format("{0} - {1}",
                    aggrTimeFrameStart.ToString("yyyy MMMM", myDay),
                    aggrTimeFrameEnd.ToString("yyyy MMMM", myDay)
                    );
            }
        }

        string PrintYear(DateTime aggrTimeFrameStart)
        {
            return aggrTimeFrameStart.ToString("yyyy");
        }

        //! Getter for the date range of the aggregated values of the wrapped KPIResult.
        public string DateRange {
            get {
                if (kpiResult != null)
                {
                    EProperTimePeriod aggrFreq = (EProperTimePeriod)kpiResult.ProperAggrFreq;

                    // One-shot and sub-day frequencies all print the execution timestamp to the
                    // minute, because the period is narrower than a day.
                    if (aggrFreq == EProperTimePeriod.ONESHOT_HISTORICAL ||
                        aggrFreq == EProperTimePeriod.MINUTES ||
                        aggrFreq == EProperTimePeriod.HOURS ||
                        aggrFreq == EProperTimePeriod.TWO_HOURS ||
                        aggrFreq == EProperTimePeriod.THREE_HOURS ||
                        aggrFreq == EProperTimePeriod.FOUR_HOURS ||
                        aggrFreq == EProperTimePeriod.SIX_HOURS
                        )
                    {
                        return PrintDayWithHour(kpiResult.ExecutionDate);
                    }
                    else if (aggrFreq == EProperTimePeriod.DAY)
                    {
                        return PrintDay(kpiResult.ExecutionDate);
                    }
                    else if (aggrFreq == EProperTimePeriod.WEEK)
                    {
                        // A week is shown from the start of the aggregation frame up to the
                        // execution date, not to a computed week end.
                        return PrintWeek(kpiResult.AggrTimeFrameStart, kpiResult.ExecutionDate);
                    }
                    else if (aggrFreq == EProperTimePeriod.MONTH)
                    {
                        return PrintMonth(kpiResult.AggrTimeFrameStart);
                    }
                    else if (aggrFreq == EProperTimePeriod.TWO_MONTHS ||
                        aggrFreq == EProperTimePeriod.SIX_MONTHS)
                    {
                        // SIX_MONTHS is the four-month frame (m4) and passes 3, so a range starting in January
                        // prints "January - April". TWO_MONTHS passes 1, so a range starting in January
                        // prints "January - February", since the end is start plus the count.
                        int monthCount = aggrFreq == EProperTimePeriod.TWO_MONTHS ? 1 : 3;
                        return PrintMonthRange(kpiResult.AggrTimeFrameStart, monthCount);
                    }
                    else if (aggrFreq == EProperTimePeriod.QUARTER)
                    {
                        return PrintQuarter(kpiResult.AggrTimeFrameStart);
                    }
                    else if (aggrFreq == EProperTimePeriod.TWO_QUARTERS)
                    {
                        return PrintQuarterRange(kpiResult.AggrTimeFrameStart);
                    }
                    else if (aggrFreq == EProperTimePeriod.YEAR)
                    {
                        return PrintYear(kpiResult.AggrTimeFrameStart);
                    }
                    // Any frequency not listed above, including a new enum member, makes DateRange
                    // throw while the grid is rendered rather than showing a blank period.
                    throw new Exception("Unknown EProperTimePeriod value.");
                }
                else
                {
                    return "";
                }
            }
        }

        //! Getter for the aggregated value of the KPI prior to the wrapped one.
        public decimal? PrevScoreValue {
            get {
                if (kpiResult != null && kpiResult.PrevKpiResultAggrValue != null)
                    return kpiResult.PrevKpiResultAggrValue.Value;
                else
                    return null;
            }
        }

        //! Getter for the aggregated value of the KPI prior to the wrapped one.
        public string PrevScore {
            get {
                decimal? d = PrevScoreValue;
                if (d == null)
                    return "";
                else
                    return d.Value.PrintDecimal(kpi.DecimalPlaces);
            }
        }

        //! Getter for the unit of measure for the aggregated value of the KPI prior to the wrapped one.
        public string PrevUnitOfMeasure
        {
            get {
                if (kpiResult == null)
                    return "";
                else
                    return kpiResult.PrevKpiResultUnitOfMeasure ?? "";
            }
        }

        //! Getter for the aggregated value of the wrapped KPIResult.
        public decimal? LatestScoreValue
        {
            get {
                if (kpiResult != null)
                    return kpiResult.AggrValue;
                else
                    return null;
            }
        }

        //! Getter for the aggregated value of the wrapped KPIResult.
        public string LatestScore
        {
            get {
                decimal? d = LatestScoreValue;
                if (d == null)
                    return "";
                else
                    return d.Value.PrintDecimal(kpi.DecimalPlaces);
            }
        }

        //! Getter for the unit of measure for the aggregated value of the wrapped KPIResult.
        public string UnitOfMeasure
        {
            get
            {
                if (kpiResult == null)
                    return "";
                else
                    return kpiResult.UnitOfMeasure ?? "";
            }
        }

        //! Getter for the target value of the wrapped KPIResult.
        public decimal? TargetScoreValue {
            get {
                if (kpiResult != null && kpiResult.TargetValue != null)
                    return kpiResult.TargetValue.Value;
                else
                    return null;
            }
        }

        //! Getter for the target value of the wrapped KPIResult.
        public string TargetScore {
            get {
                decimal? d = TargetScoreValue;
                // Unlike the other text getters, both target getters return null rather than an
                // empty string when there is no value.
                if (d == null)
                    return null;
                else
                    return d.Value.PrintDecimal(kpi.DecimalPlaces);
            }
        }

        //! Getter for the smooth target value of the wrapped KPIResult.
        public decimal? TargetScoreSmoothValue {
            get {
                if (kpiResult != null && kpiResult.TargetSmoothValue != null)
                    return kpiResult.TargetSmoothValue.Value;
                else
                    return null;
            }
        }

        //! Getter for the smooth target value of the wrapped KPIResult.
        public string TargetScoreSmooth
        {
            get {
                decimal? d = TargetScoreSmoothValue;
                if (d == null)
                    return null;
                else
                    return d.Value.PrintDecimal(kpi.DecimalPlaces);
            }
        }
        
        //! Getter for the difference of the wrapped KPIResult.
        public decimal? DiffValueValue {
            get {
                if (kpiResult != null && kpiResult.Difference != null)
                    return kpiResult.Difference.Value;
                else
                    return null;
            }
        }

        //! Getter for the difference of the wrapped KPIResult. The value will be prepended with a sign.
        public string DiffValue
        {
            get {
                decimal? d = DiffValueValue;
                if (d != null)
                {
                    string ss = d.Value.PrintDecimal(kpi.DecimalPlaces);
                    // Only positive values get an explicit "+"; zero prints with no sign, and
                    // negatives keep the minus from the number format.
                    if (d > 0)
                        ss = "+" + ss;
                    return ss;
                }
                return "";
            }
        }

        //! Getter for the smooth difference of the wrapped KPIResult.
        public decimal? DiffSmoothValueValue {
            get {
                if (kpiResult != null && kpiResult.DifferenceSmooth != null)
                    return kpiResult.DifferenceSmooth.Value;
                else
                    return null;
            }
        }

        //! Getter for the smooth difference of the wrapped KPIResult. The value will be prepended with a sign.
        public string DiffSmoothValue
        {
            get {
                decimal? d = DiffSmoothValueValue;
                if (d != null)
                {
                    string ss = d.Value.PrintDecimal(kpi.DecimalPlaces);
                    if (d > 0)
                        ss = "+" + ss;
                    return ss;
                }
                return "";
            }
        }

        //! Getter for the variation since day n-1/w-1/m-1/q-1/y-1 of the wrapped KPIResult.
        public decimal? ChangeValueValue {
            get {
                if (kpiResult != null && kpiResult.Change != null)
                    return kpiResult.Change.Value;
                else
                    return null;
            }
        }

        //! Getter for the variation since day n-1/w-1/m-1/q-1/y-1 of the wrapped KPIResult. The value will be prepended with a sign.
        public string ChangeValue
        {
            get {
                decimal? d = ChangeValueValue;
                if (d != null)
                {
                    string ss = d.Value.PrintDecimal(kpi.DecimalPlaces);
                    if (d > 0)
                        ss = "+" + ss;
                    return ss;
                }
                return "";
            }
        }


        //! Getter for the variation, in percentage, since day n-1/w-1/m-1/q-1/y-1 of the wrapped KPIResult.
        public decimal? ChangePercValueValue {
            get {
                if (kpiResult != null && kpiResult.ChangePerc != null)
                    return kpiResult.ChangePerc.Value;
                else
                    return null;
            }
        }

        //! Getter for the variation, in percentage, since day n-1/w-1/m-1/q-1/y-1 of the wrapped KPIResult. The value is completed with the unit of measure and prepended with a sign.
        public string ChangePercValue
        {
            get {
                decimal? d = ChangePercValueValue;
                if (d != null)
                {
                    // The percentage uses the KPI's decimal places too, and the sign is added
                    // before the "%" text, e.g. 12.5 gives "+12.5%".
                    string ss = d.Value.PrintDecimal(kpi.DecimalPlaces) + "%";
                    if (d > 0)
                        ss = "+" + ss;
                    return ss;
                }
                return "";
            }
        }

        //! Getter for the aggregation function of the KPI of the wrapped KPIResult.
        public string AggrFun
        {
            get {
                if (kpiResult == null)
                    return "";
                else
                    return ((EAggrFun)kpiResult.AggrFun).PrintAggrFun();
            }
        }

        //! Getter for the color of the difference of the wrapped KPIResult.
        public string DiffColor
        {
            get {
                if (kpiResult == null)
                    return "";
                else
                    return kpiResult.DiffColor;
            }
        }

        //! Getter for the color of the smooth difference of the wrapped KPIResult.
        public string DiffSmoothColor
        {
            get {
                if (kpiResult == null)
                    return "";
                else
                    return kpiResult.DiffSmoothColor;
            }
        }

        //! Getter for the color of the variation since day n-1/w-1/m-1/q-1/y-1 of the wrapped KPIResult.
        public string ChangeColor
        {
            get {
                if (kpiResult == null)
                    return "";
                else
                    return kpiResult.ChangeColor;
            }
        }
    }

    //! A GUI widget for showing Scorecard's KPIList rows.
    /*! A GUI widget for showing Scorecard's KPIList rows. */
    public class GridKpiList : eXPorter2Controls.eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected Label lblKpiDetailsUrlFormat;
        protected Label lblKpiHistoryUrlFormat;
        protected HyperLink lnkJsonKpiListUrl;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the detail and history URL formats in labels for the page to read, and points the
        /// feed link at the KPI list data address.
        /// </summary>
        public void MyDataBind(string kpiDetailsUrlFormat, string kpiHistoryUrlFormat)
        {
            lblKpiDetailsUrlFormat.Text = kpiDetailsUrlFormat;
            lblKpiHistoryUrlFormat.Text = kpiHistoryUrlFormat;

            lnkJsonKpiListUrl.NavigateUrl = JsonKPIs.GetRedirectAddress_KpiList();
        }
    }
}
