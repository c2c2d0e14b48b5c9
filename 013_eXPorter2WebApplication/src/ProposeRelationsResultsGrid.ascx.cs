/*
 * Exposes the results grid's check-box state: FetchData reads the two hidden fields and lets
 * JqGridHelper.JqGrid_Chk_Parse turn them into a nullable all-selected flag and per-row selections
 * keyed by int.
 */
using System;
using System.Collections.Generic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ProposeRelationsResultsGrid : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void FetchData(out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            string allSelectedStr = hfAllSelected.Value;
            string rowSelectionInfoStr = hfRowSelectionInfo.Value;
            JqGridHelper.JqGrid_Chk_Parse(allSelectedStr, rowSelectionInfoStr, out allSelected, out rowSelectionInfo);
        }
    }
}
