/*
 * Holds a grid's selection state in two hidden fields. FetchData parses these fields into the
 * all-selected flag and the per-row selection map that a page passes on to the repository search.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    public partial class SecurityStep3ObjKpiUsersGrid : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            string rawAllSelected = this.hfAllSelected.Value;
            string rawInfo = this.hfRowSelectionInfo.Value;
            JqGridHelper.JqGrid_Chk_Parse(rawAllSelected, rawInfo, out allSelected, out rowSelectionInfo);
        }
    }
}
