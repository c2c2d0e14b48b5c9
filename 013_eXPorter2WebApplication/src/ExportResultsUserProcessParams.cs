/*
 * Reuses the report detail parameters unchanged and adds a usedByUserProcess flag that is always
 * true.
 */
using eXPorter2Logic;
using eXPorter2Worker.reportExport;
using eXPorter2WebApplication;


namespace eXPorter2WebApplication
{
    public class ExportResultsUserProcessParams : EPDetailsParams
    {
        public bool usedByUserProcess
        {
            get { return true; }
        }
    }
}
