/*
 * Outcome of building report XML: either ok with its ReportXmlBuilder, or a failure code with the
 * builder left null.
 */
using eXPorter2Common;

namespace eXPorter2Logic.sql
{
    public  class ReportXmlBuilderResult
    {
        public enum EResult
        {
            ok,
            noColumns,
            unjoinedTables,
            unknownError
        }

        public EResult result;
        public ReportXmlBuilder reportXmlBuilder;

        public ReportXmlBuilderResult(EResult result)
        {
            this.result = result;
        }

        public ReportXmlBuilderResult(ReportXmlBuilder reportXmlBuilder)
        {
            this.result = EResult.ok;
            this.reportXmlBuilder = reportXmlBuilder;
        }
    }
}
