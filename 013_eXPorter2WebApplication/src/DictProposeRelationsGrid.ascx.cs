/*
 * Grid user control that reports the checkbox selection state kept in two hidden fields: a
 * tri-state all-selected flag, and per-row flags keyed by integer row id.
 */
using System;
using System.Collections.Generic;

using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class DictProposeRelationsGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The two-field logic is the same as in the sync groups grid, but the row ids are parsed
        /// as integers.
        /// </summary>
        public void FetchData(out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            string hfAllSelected_Value = hfAllSelected.Value;
            string hfRowSelectionInfo_Value = hfRowSelectionInfo.Value;

            WebLogic.JqGridHelper.JqGrid_Chk_Parse(hfAllSelected_Value, hfRowSelectionInfo_Value, out allSelected, out rowSelectionInfo);
        }
    }
}
