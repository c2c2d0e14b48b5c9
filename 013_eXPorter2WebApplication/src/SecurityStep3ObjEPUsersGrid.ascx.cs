/*
 * Grid control that reports check-box choices through two hidden fields, one feeding the
 * allSelected output and one the row selection map. FetchData hands both posted strings to
 * JqGridHelper.JqGrid_Chk_Parse.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjEPUsersGrid : eControl
    {
        #region web events
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Fetch data
        /// <summary>
        /// allSelected is nullable, so callers must handle a result that has no value.
        /// </summary>
        public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            string hfVal_hfAllSelected = this.hfAllSelected.Value;
            string hfVal_hfRowSelectionInfo = this.hfRowSelectionInfo.Value;

            JqGridHelper.JqGrid_Chk_Parse(
                hfVal_hfAllSelected, hfVal_hfRowSelectionInfo, out allSelected, out rowSelectionInfo);
        }
        #endregion
    }
}
