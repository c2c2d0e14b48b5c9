using System;
using System.Collections.Generic;

namespace eXPorter2Common
{
    /// <summary>
    /// Links a user and a report (export plan) to the LPs and dashboards that depend on it.
    /// </summary>
    [Serializable]
    public class COwnershipEPDataItem
    {
        public string userName;
        public int idReport;
        public List<string> lpNames;
        public List<string> dashNames;
    }
}
