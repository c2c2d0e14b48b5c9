/*
 * Holds a grid's checkbox selection in two hidden fields and turns their posted values into typed
 * results on request.
 */
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.relations;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class ProposeTablesResultsGrid : eXPorter2Controls.eControl
    {
        protected System.Web.UI.HtmlControls.HtmlTable grid;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pager;
        protected System.Web.UI.WebControls.HiddenField hfRowSelectionInfo;
        protected System.Web.UI.WebControls.HiddenField hfAllSelected;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the posted hidden-field strings and lets JqGridHelper.JqGrid_Chk_Parse convert
        /// them into an optional all-selected flag and a map from row id to selected state. It
        /// should be called after postback data has been loaded.
        /// </summary>
        public void FetchData(out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            string hfAllSelectedValue = hfAllSelected.Value;
            string hfRowSelectionInfoValue = hfRowSelectionInfo.Value;

            JqGridHelper.JqGrid_Chk_Parse(hfAllSelectedValue, hfRowSelectionInfoValue, out allSelected, out rowSelectionInfo);
        }
    }
}
