/*
 * Exposes a grid control's row-selection state to server code. FetchData takes the raw text of the
 * hidden fields hfAllSelected and hfRowSelectionInfo, whose values arrive with the posted form,
 * and lets JqGridHelper.JqGrid_Chk_Parse turn it into a select-all flag and a per-row map keyed by
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using ajax = AjaxControlToolkit;
using eXPorter2WebApplication.ws;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ADIntegrationSyncUsersGrid : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void FetchData(
            out bool? allSelected,
            out Dictionary<string, bool> rowSelectionInfo
        )
        {
            // Get the data from the hidden field
            string hfAllSelected_value = hfAllSelected.Value;
            string hfRowSelectionInfo_value = hfRowSelectionInfo.Value;
            // Both outputs are assigned only by this call. allSelected is nullable, so callers
            // must handle null as well as true and false.
            JqGridHelper.JqGrid_Chk_Parse(
                hfAllSelected_value, hfRowSelectionInfo_value,
                out allSelected, out rowSelectionInfo
            );
        }
    }
}
