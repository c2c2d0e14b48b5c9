/*
 * Export settings for EPs, adding the list of report ids to export to the base settings.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;                // for DataMember

namespace eXPorter2Common.exportImport
{
    [System.Serializable]
    [DataContract]
    public class EPExportSettings : ExportSettings
    {
        public List<int> idReports;

        /// <summary>
        /// The folder-only constructor leaves idReports null, because it has no initializer.
        /// </summary>
        public EPExportSettings(string folder)
            : base(folder)
        {
        }

        public EPExportSettings(
            List<int> idReports,
            string folder,
            string filename)
            : base(folder, filename)
        {
            this.idReports = idReports;
        }
    }
}
