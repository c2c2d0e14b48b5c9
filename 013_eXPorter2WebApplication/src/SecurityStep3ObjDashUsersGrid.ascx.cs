/*
 * Holds a checkbox jqGrid whose selection state the client keeps in two hidden fields. FetchData
 * turns those fields into an overall select-all flag and a per-row selection map.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjDashUsersGrid : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected HiddenField hfRowSelectionInfo;
        protected HiddenField hfAllSelected;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both hidden-field strings go to JqGrid_Chk_Parse, which sets the nullable all-selected
        /// flag and the map from row key to checked state.
        /// </summary>
        public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            string strAllSelected = this.hfAllSelected.Value;
            string strRowSelectionInfo = this.hfRowSelectionInfo.Value;

            JqGridHelper.JqGrid_Chk_Parse(strAllSelected, strRowSelectionInfo
                , out allSelected, out rowSelectionInfo);
        }
    }
}
