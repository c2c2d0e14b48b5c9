/*
 * Maps chart kinds to basic chart kinds, and basic kinds to lowercase name strings.
 * GetBasicChartType collapses an EChartType into an EBasicChartType, with donut folding into pie.
 * GetBasicChartTypeName then turns a basic kind into its name. A value missing from either table
 * throws instead of falling back to a default. For example, a donut chart becomes pie, then "pie".
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;

namespace eXPorter2Logic.drilldown
{
    public class ChartType
    {
        /// <summary>
        /// The name of each basic kind matches its enum member name.
        /// </summary>
        static Dictionary<EBasicChartType, string> dict = new Dictionary<EBasicChartType, string>()
        {
            { eXPorter2Logic.drilldown.EBasicChartType.area, "area" },
            { eXPorter2Logic.drilldown.EBasicChartType.areaspline, "areaspline" },
            { eXPorter2Logic.drilldown.EBasicChartType.bar, "bar" },
            { eXPorter2Logic.drilldown.EBasicChartType.column, "column" },
            { eXPorter2Logic.drilldown.EBasicChartType.line, "line" }, 
            { eXPorter2Logic.drilldown.EBasicChartType.pie, "pie" }, 
            { eXPorter2Logic.drilldown.EBasicChartType.scatter, "scatter" },
            { eXPorter2Logic.drilldown.EBasicChartType.spline, "spline" }
        };

        /// <summary>
        /// donut is the only entry whose basic kind differs from its own member name.
        /// </summary>
        static Dictionary<EChartType, EBasicChartType> dictBasic = new Dictionary<EChartType, EBasicChartType>()
        {
            { EChartType.area, EBasicChartType.area },
            { EChartType.areaspline, EBasicChartType.areaspline },
            { EChartType.bar, EBasicChartType.bar },
            { EChartType.column, EBasicChartType.column },
            { EChartType.donut, EBasicChartType.pie },
            { EChartType.line, EBasicChartType.line }, 
            { EChartType.pie, EBasicChartType.pie }, 
            { EChartType.scatter, EBasicChartType.scatter },
            { EChartType.spline, EBasicChartType.spline }
        };

        public static string GetBasicChartTypeName(EBasicChartType chartType)
        {
            if (dict.ContainsKey(chartType))
            {
                return dict[chartType];
            }
            // Any value not in the table, such as an integer cast to the enum, ends here with a
            // plain Exception.
            throw new Exception("Unknown EBasicChartType value.");
        }

        public static EBasicChartType GetBasicChartType(EChartType chartType)
        {
            if (dictBasic.ContainsKey(chartType))
            {
                return dictBasic[chartType];
            }
            // Same rule as above for chart kinds without a mapping.
            throw new Exception("Unknown EChartType value.");
        }

    }
}
