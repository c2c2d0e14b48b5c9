/*
 * Grid user control that reads its checkbox selection back from two hidden fields. FetchData
 * passes the all-selected text and the per-row selection text to JqGrid_Chk_Parse, which returns a
 * nullable all-selected flag and a map keyed by string.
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
    public partial class SecurityStep3ObjEPUserGroupsGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            string dataAllSelected = hfAllSelected.Value;
            string dataRowSelectionInfo = hfRowSelectionInfo.Value;

            JqGridHelper.JqGrid_Chk_Parse(dataAllSelected, dataRowSelectionInfo, out allSelected, out rowSelectionInfo);
        }
    }
}
