/*
 * Export settings for dictionaries, adding the list of dictionary names to export to the base
 * settings.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;                // for DataMember

namespace eXPorter2Common.exportImport
{
    [System.Serializable]
    [DataContract]
    public class DictExportSettings : ExportSettings
    {
        public List<String> dictNames;

        /// <summary>
        /// The folder-only constructor leaves dictNames null, because it has no initializer.
        /// </summary>
        public DictExportSettings(string folder)
            : base(folder)
        {
        }

        public DictExportSettings(
            List<String> dictNames,
            string folder,
            string filename)
            : base(folder, filename)
        {
            this.dictNames = dictNames;
        }
    }
}
