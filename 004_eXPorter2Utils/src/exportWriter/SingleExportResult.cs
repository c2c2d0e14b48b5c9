/*
 * Serializable base for one export's outcome, holding an optional EEPResultType and whether there
 * is a file to download.
 */
using System;

namespace eXPorter2Utils.exportWriter
{
    [Serializable]
    public abstract class SingleExportResult
    {
        public eXPorter2Common.EEPResultType? epResultType { get; private set;}

        protected SingleExportResult(eXPorter2Common.EEPResultType? epResultType)
        {
            this.epResultType = epResultType;
        }

        public abstract bool IsSthToDownload { get; }
    }
}
