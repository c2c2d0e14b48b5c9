/*
 * Export settings for dashboards, adding the list of dashboard names to export to the base
 * settings.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;                // for DataMember

namespace eXPorter2Common.exportImport
{
    [System.Serializable]
    [DataContract]
    public class DashExportSettings : ExportSettings
    {
        public List<String> dashNames;

        /// <summary>
        /// The folder-only constructor leaves dashNames null, because it has no initializer.
        /// </summary>
        public DashExportSettings(string folder)
            : base(folder)
        {
        }

        public DashExportSettings(
            List<String> dashNames,
            string folder,
            string filename)
            : base(folder, filename)
        {
            this.dashNames = dashNames;
        }
    }
}
