/*
 * Provides relation tables per dictionary. GetDictRelations buffers them in
 * CDesignerBuffer.ViewDictRelations behind viewDictRelationsMutex, using an unlocked check
 * followed by a locked recheck and fetch. OpenView and OpenEP query the adapter on every call
 * without buffering.
 */
using System.Threading;

namespace eXPorter2DataAccess
{
    public class CManagerReportRelations
    {
        /// <summary>
        /// Unnamed, so it only serializes threads in this process. It guards both the fill in
        /// GetDictRelations and the clear in ClearViewDictRelationsBuffer.
        /// </summary>
        public static Mutex viewDictRelationsMutex = new Mutex();
        public static eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable GetDictRelations(string dictName)
        {
            eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable res = CDesignerBuffer.ViewDictRelations.GetFromBuffer(dictName);
            if (res == null)
            {
                viewDictRelationsMutex.WaitOne();
                try
                {
                    // Rechecks under the lock so that threads which missed at the same time do not
                    // each query the database.
                    res = CDesignerBuffer.ViewDictRelations.GetFromBuffer(dictName);
                    if (res == null)
                    {
                        res = FetchViewDictRelations(dictName);
                        CDesignerBuffer.ViewDictRelations.AddToBuffer(res, dictName);
                    }
                }
                finally
                {
                    // The release sits in finally so that a failed fetch still frees the mutex for
                    // later callers.
                    viewDictRelationsMutex.ReleaseMutex();
                }
            }
            return res;
        }

        private static eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable FetchViewDictRelations(string dictName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewReportRelationTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewReportRelationTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dtView = ta.GetDataByDictName(dictName);
                return dtView;
            }
        }

        /// <summary>
        /// Removes one dictionary's relations. Pass false only when the caller already holds
        /// viewDictRelationsMutex.
        /// </summary>
        public static void ClearViewDictRelationsBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
            {
                viewDictRelationsMutex.WaitOne();
            }

            CDesignerBuffer.ViewDictRelations.Clear(new[] { dictName });

            if (useMutex)
            {
                viewDictRelationsMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reads relations for one view straight from the adapter; the result is neither taken from
        /// nor written to the buffer.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable OpenView(string viewName, string dictName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewReportRelationTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewReportRelationTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dtView = ta.OpenView(viewName, dictName);
                return dtView;
            }
        }

        /// <summary>
        /// Works like OpenView, but for an EP name.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable OpenEP(string epName, string dictName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewReportRelationTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewReportRelationTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dtView = ta.OpenEP(epName, dictName);
                return dtView;
            }
        }
    }

}
