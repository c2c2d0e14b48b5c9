/*
 * Caches report criteria tables in CDesignerBuffer, keyed by report id. GetCriterias reads the
 * buffer without a lock, and on a miss reads again under reportCriteriasMutex before querying
 * through a new adapter and storing the result. ClearCriteriasBuffer removes one report's entry.
 */
using System.Threading;

using eXPorter2Utils;

using eXPorter2DataSets;
using eXPorter2DataSets.dsViewReportTableAdapters;

namespace eXPorter2DataAccess
{
    public class CManagerReportCriterias
    {
        public static Mutex reportCriteriasMutex = new Mutex();

        /// <summary>
        /// The second read under the mutex lets a thread that waited use the table stored by the
        /// thread that fetched it, instead of querying again.
        /// </summary>
        public static dsViewReport.ViewReportCriteriaDataTable GetCriterias(int idReport)
        {
            dsViewReport.ViewReportCriteriaDataTable value = CDesignerBuffer.ViewCriterias.GetFromBuffer(idReport);

            if (value == null)
            {
                reportCriteriasMutex.WaitOne();
                try
                {
                    value = CDesignerBuffer.ViewCriterias.GetFromBuffer(idReport);

                    if (value == null)
                    {
                        value = CManagerReportCriterias.FetchCriterias(idReport);
                        CDesignerBuffer.ViewCriterias.AddToBuffer(value, idReport);
                    }
                }
                finally
                {
                    reportCriteriasMutex.ReleaseMutex();
                }
            }

            return value;
        }

        private static dsViewReport.ViewReportCriteriaDataTable FetchCriterias(int idReport)
        {
            using (ViewReportCriteriaTableAdapter adapter = AdapterManager.Create<ViewReportCriteriaTableAdapter>())
            {
                dsViewReport.ViewReportCriteriaDataTable result = adapter.GetDataByIDReport(idReport);
                return result;
            }
        }

        /// <summary>
        /// With useMutex false the entry is removed without waiting for reportCriteriasMutex, so a
        /// fetch already in progress for this id may store its table again afterwards.
        /// </summary>
        public static void ClearCriteriasBuffer(bool useMutex, int idReport)
        {
            if (useMutex)
                reportCriteriasMutex.WaitOne();
            CDesignerBuffer.ViewCriterias.Clear(new int[] { idReport });
            if (useMutex)
                reportCriteriasMutex.ReleaseMutex();
        }
    }
}
