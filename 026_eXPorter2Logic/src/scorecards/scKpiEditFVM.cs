/*
 * Plain field containers for data from a KPI edit form, with no logic of their own. KpiEditFVM
 * holds the names and flags, one source section (based on another KPI or on an EP column), and the
 * characteristics and thresholds for the base period and for the weekly and monthly variants.
 */
using eXPorter2Common;

namespace eXPorter2Logic.scorecards
{
    public class KpiEditFVM
    {
        public string name;
        public string nameWeekly;
        public string nameMonthly;
        public bool allowModify;
        public bool isKpiBased;
        public KpiOnKpiEditFVM kpiOnKpiEditFVM;
        public KpiOnEPEditFVM kpiOnEPEditFVM;
        public KpiEditCharacteristicsFVM characteristics;
        public KpiEditThresholdsDefFVM thresholdsDef;

        /// <summary>
        /// These are the weekly and monthly counterparts of characteristics and thresholdsDef,
        /// matching nameWeekly and nameMonthly.
        /// </summary>
        public KpiEditCharacteristicsFVM characteristicsWeekly;
        public KpiEditCharacteristicsFVM characteristicsMonthly;
        public KpiEditThresholdsDefFVM thresholdsDefWeekly;
        public KpiEditThresholdsDefFVM thresholdsDefMonthly;
    }

    public class KpiOnKpiEditFVM
    {
        public int baseKpiId;
        public string baseKpiName;
        public EProperTimePeriod properAggrFreq;
    }

    public class KpiOnEPEditFVM
    {
        public int reportId;
        public int epColumnId;
        /// <summary>
        /// These are nullable, so a KPI built on an EP may have no date column or time period.
        /// </summary>
        public int? epDateColumnId;
        public int? epSimpleTimePeriod;
        public bool addKpiWeekly;
        public bool addKpiMonthly;
    }

    public class KpiEditCharacteristicsFVM
    {
        public EAggrFun aggrFun;
        public string unitOfMeasure;
        public EProperTimePeriod properPot;
        public decimal? targetScore;
        public int decimalPlaces;
    }
}
