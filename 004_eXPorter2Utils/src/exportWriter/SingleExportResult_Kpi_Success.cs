/*
 * A success result that carries only a message plus a KpiInitExportEPInfo. The constructor is
 * private, so CreateForMessage is the only way to build one. It sets isFileCopy to false and no
 * file path, so IsSthToDownload is false.
 */
using System;

namespace eXPorter2Utils.exportWriter
{
    [Serializable]
    public class SingleExportResult_Kpi_Success : SingleExportResult_Success
    {
        /// <summary>
        /// Exposed read-only; set once through CreateForMessage.
        /// </summary>
        public KpiInitExportEPInfo kpiInitExportEPInfo { get; private set; }
        //only factory method will be used
        SingleExportResult_Kpi_Success(eXPorter2Common.EEPResultType? epResultType, bool isFileCopy, string message, KpiInitExportEPInfo kpiInitExportEPInfo)
            : base(epResultType, isFileCopy, message)
        {
            this.kpiInitExportEPInfo=kpiInitExportEPInfo;
        }

        public static SingleExportResult_Kpi_Success CreateForMessage(eXPorter2Common.EEPResultType epResultType, String message, KpiInitExportEPInfo kpiInitExportEPInfo)
        {
            SingleExportResult_Kpi_Success exportResult = new SingleExportResult_Kpi_Success(epResultType, false, message, kpiInitExportEPInfo);
            return exportResult;
        }

    }
}
