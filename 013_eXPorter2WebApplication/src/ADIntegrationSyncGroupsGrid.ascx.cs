/*
 * Grid user control that reports the checkbox selection state kept in two hidden fields: a
 * tri-state all-selected flag, and per-row flags keyed by string row id.
 */
using System;
using System.Collections.Generic;

using eXPorter2Controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class ADIntegrationSyncGroupsGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Reads both hidden fields as posted from the browser and passes the raw strings to the
        /// shared jqGrid parser, which fills both out values.
        /// </summary>
        public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            string hfAllSelected_Value = hfAllSelected.Value;
            string hfRowSelectionInfo_Value = hfRowSelectionInfo.Value;

            WebLogic.JqGridHelper.JqGrid_Chk_Parse(hfAllSelected_Value, hfRowSelectionInfo_Value, out allSelected, out rowSelectionInfo);
        }
    }
}
