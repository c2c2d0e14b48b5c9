/*
 * Wraps the per-step results of one LP export, so a worker can hand them back as a single object.
 */
using System.Collections.Generic;
using eXPorter2Logic.lpExport;

namespace eXPorter2Logic.lpExport
{
    public class LPExportResultSet
    {
        public List<CLPStepExportResult> lpExportResults;

        public LPExportResultSet(List<CLPStepExportResult> lpExportResults)
        {
            this.lpExportResults = lpExportResults;
        }
    }
}
