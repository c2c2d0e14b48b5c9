/*
 * Chart type enumerations; EBasicChartType skips 6 so its shared names keep EChartType's numbers.
 */
namespace eXPorter2Logic.drilldown
{
    public enum EChartType
    {
        area = 1, areaspline, bar, column, line, donut, scatter, spline, pie
    }

    public enum EBasicChartType
    {
        area = 1, areaspline, bar, column, line, scatter = 7, spline, pie
    }
}
