/*
 * Client-filled grid control whose server side only reads the checkbox selection state from two
 * hidden fields and parses it with JqGridHelper.JqGrid_Chk_Parse.
 */
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjDashUserGroupsGrid : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected HiddenField hfRowSelectionInfo;
        protected HiddenField hfAllSelected;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

         /// <summary>
         /// Returns through the out parameters whatever the parser makes of the posted all-selected
         /// flag and row-selection string.
         /// </summary>
         public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            string jqGridAllSelected = hfAllSelected.Value;
            string rows = hfRowSelectionInfo.Value;
            JqGridHelper.JqGrid_Chk_Parse(jqGridAllSelected, rows, out allSelected, out rowSelectionInfo);
        }
    }
}
