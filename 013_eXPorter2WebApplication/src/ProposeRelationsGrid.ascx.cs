/*
 * A grid control whose row selection comes back from the client in two hidden fields. FetchData
 * passes their raw text to JqGridHelper.JqGrid_Chk_Parse. That call produces a nullable
 * all-selected flag and a map of row selections keyed by int.
 */
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class ProposeRelationsGrid : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected HiddenField hfRowSelectionInfo;
        protected HiddenField hfAllSelected;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void FetchData(out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            string hdAllSelected = hfAllSelected.Value;
            string hdRows = hfRowSelectionInfo.Value;
            JqGridHelper.JqGrid_Chk_Parse(hdAllSelected, hdRows, out allSelected, out rowSelectionInfo);
        }
    }
}
