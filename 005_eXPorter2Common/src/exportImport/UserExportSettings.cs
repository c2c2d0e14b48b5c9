/*
 * Export settings for users, adding lists of user names and user group names to export to the base
 * settings.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;                // for DataMember

namespace eXPorter2Common.exportImport
{
    [System.Serializable]
    [DataContract]
    public class UserExportSettings : ExportSettings
    {
        /// <summary>
        /// Both lists start empty, so the folder-only constructor gives empty lists rather than
        /// null.
        /// </summary>
        public List<String> userNames = new List<String>();
        public List<String> usergroupNames = new List<String>();

        public UserExportSettings(string folder)
            : base(folder)
        {
        }

        public UserExportSettings(
            List<String> userNames,
            List<String> usergroupNames,
            string folder,
            string filename)
            : base(folder, filename)
        {
            // The four-argument constructor replaces both lists with its arguments, so passing
            // null leaves a list null.
            this.userNames = userNames;
            this.usergroupNames = usergroupNames;
        }
    }
}
