/*
 * Grid user control whose table, pager and hidden fields are driven from markup; Page_Load does
 * nothing. FetchData hands the two hidden-field strings to JqGridHelper.JqGrid_Chk_Parse, which
 * yields the all-selected flag and a dictionary of row keys to selection.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;







namespace eXPorter2WebApplication {
    public class ExportDashGrid : eXPorter2Controls.eControl {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected HiddenField hfRowSelectionInfo;
        protected HiddenField hfAllSelected;

        protected void Page_Load( object sender, EventArgs e ) {
        }

        public void FetchData( out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo ) {
            string allSelectedStr = hfAllSelected.Value;
            string rowSelectionInfoStr = hfRowSelectionInfo.Value;
            WebLogic.JqGridHelper.JqGrid_Chk_Parse( allSelectedStr, rowSelectionInfoStr, out allSelected, out rowSelectionInfo );
        }
    }
}
