/*
 * User control whose code-behind turns the checkbox state held in two hidden fields into
 * allSelected and rowSelectionInfo through JqGridHelper.JqGrid_Chk_Parse.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjScorecardUsersGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the current values of hfAllSelected and hfRowSelectionInfo, which hold what the
        /// client posted back.
        /// </summary>
        public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            var valAllSelected = hfAllSelected.Value;
            var valRowSelectionInfo = hfRowSelectionInfo.Value;
            JqGridHelper.JqGrid_Chk_Parse(valAllSelected, valRowSelectionInfo, out allSelected, out rowSelectionInfo);
        }
    }
}
