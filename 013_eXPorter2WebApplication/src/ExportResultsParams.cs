/*
 * Designer parameters that report usedByUserProcess as false; everything else comes from
 * EPDesignerParams.
 */
using System.Web;

namespace eXPorter2WebApplication
{
    public class ExportResultsParams : EPDesignerParams, IExportResultsParams
    {
        #region IExportResultsParams Members
        public bool usedByUserProcess
        {
            get { return false; }
        }

        #endregion
    }
}
