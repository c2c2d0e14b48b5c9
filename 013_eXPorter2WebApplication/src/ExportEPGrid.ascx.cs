/*
 * Grid user control whose FetchData reports the grid's checkbox selection. It reads the text of
 * two hidden fields and passes it to JqGrid_Chk_Parse, which returns a nullable all-selected flag
 * and a selection map keyed by int.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ExportEPGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void FetchData(out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            string dataAllSelected = hfAllSelected.Value;
            string dataRowSelectionInfo = hfRowSelectionInfo.Value;

            JqGridHelper.JqGrid_Chk_Parse(dataAllSelected, dataRowSelectionInfo, out allSelected, out rowSelectionInfo);
        }
    }
}
