using System;
using System.Runtime.Serialization;

namespace eXPorter2Common
{
    /// <summary>
    /// UserPreferences used by clients.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserProcessPreferencesInfo
    {
        /// <summary>
        /// Maximum page size Export2* in grid with name eps
        /// </summary>
        public short pageSizeEPs;

        /// <summary>
        /// Maximum page size Export2* in grid with name lps
        /// </summary>
        public short pageSizeLPs;

        /// <summary>
        /// indicate that dictioncary name column is visible    
        /// </summary>
        public bool showColDictName = false;

        /// <summary>
        /// indicate that runtime test variables is visible    
        /// </summary>
        public bool showColRunVar = false;

        /// <summary>
        /// indicate that export2* type  is visible        
        /// </summary>
        public bool showColEPType = false;

        /// <summary>
        /// column with info about Load process type(access, csv ... ) is visible  
        /// </summary>
        public bool showColLPType = false;

        /// <summary>
        /// column with info about export2* date  is visible        
        /// </summary>
        public bool showColEPLastRun = false;

        /// <summary>
        /// column with info about Load process date   is visible     
        /// </summary>
        public bool showColLPLastRun = false;

        /// <summary>
        /// Page sizes are stored as given, with no range check.
        /// </summary>
        public UserProcessPreferencesInfo(short pageSizeEPs, short pageSizeLPs, bool showColDictName, bool showColRunVar, bool showColEPType, bool showColLPType, bool showColEPLastRun, bool showColLPLastRun)
        {
            this.pageSizeEPs = pageSizeEPs;
            this.pageSizeLPs = pageSizeLPs;
            this.showColDictName = showColDictName;
            this.showColRunVar = showColRunVar;
            this.showColEPType = showColEPType;
            this.showColLPType = showColLPType;
            this.showColEPLastRun = showColEPLastRun;
            this.showColLPLastRun = showColLPLastRun;
        }
    }
}
