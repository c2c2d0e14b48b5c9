/*
 * Grid control whose selection state arrives in two hidden fields filled on the client.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class SecurityStep3ObjDictUsersGrid : eXPorter2Controls.eControl {
        protected void Page_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Reads the all-selected flag and the per-row selection text from the hidden fields and
        /// leaves the parsing to JqGridHelper. The nullable flag can come back without a value.
        /// </summary>
        public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo) {
            string allSelectedStr = this.hfAllSelected.Value;
            string rowSelectionInfoStr = this.hfRowSelectionInfo.Value;
            JqGridHelper.JqGrid_Chk_Parse(allSelectedStr, rowSelectionInfoStr, out allSelected, out rowSelectionInfo);
        }
    }
}
