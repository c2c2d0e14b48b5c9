/*
 * Holds the outcome of building a report's XML: a refresh flag, the builder result, up to three
 * ReportXml variants and a list of group IDs and report columns. The short constructor sets only
 * the flag and the builder result and leaves the other fields null. The two outerXml properties
 * return null for a missing variant instead of failing.
 */
namespace eXPorter2Logic.sql
{
    public class ReportXmlResult
    {
        public bool refreshNeeded;
        public ReportXmlBuilderResult reportXmlBuilderResult;
        public ReportXml reportXml, reportXmlForUseInUserQuery, reportXmlForDrilldown;
        public eXPorter2Worker.reportExport.GroupIDReportColumnList groupIDReportColumnList;

        public ReportXmlResult(bool refreshNeeded, ReportXmlBuilderResult reportXmlBuilderResult)
        {
            this.refreshNeeded = refreshNeeded;
            this.reportXmlBuilderResult = reportXmlBuilderResult;
        }

        public ReportXmlResult(bool refreshNeeded, ReportXmlBuilderResult reportXmlBuilderResult,
            ReportXml reportXml, ReportXml reportXmlForUseInUserQuery, ReportXml reportXmlForDrilldown,
            eXPorter2Worker.reportExport.GroupIDReportColumnList groupIDReportColumnList)
        {
            this.refreshNeeded = refreshNeeded;
            this.reportXmlBuilderResult = reportXmlBuilderResult;
            this.reportXml = reportXml;
            this.reportXmlForUseInUserQuery = reportXmlForUseInUserQuery;
            this.reportXmlForDrilldown = reportXmlForDrilldown;
            this.groupIDReportColumnList = groupIDReportColumnList;
        }

        public string reportXmlForUseInUserQuery_outerXml
        {
            // Serializes the underlying xmlDoc again on every read; nothing is cached.
            get { return reportXmlForUseInUserQuery == null ? null : reportXmlForUseInUserQuery.xmlDoc.OuterXml;  }
        }

        public string reportXmlForDrilldown_outerXml
        {
            get { return reportXmlForDrilldown == null ? null : reportXmlForDrilldown.xmlDoc.OuterXml; }
        }
    }
}
