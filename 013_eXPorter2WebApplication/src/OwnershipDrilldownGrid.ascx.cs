/*
 * Wraps a grid whose checkbox selection the browser keeps in two hidden fields, and turns those
 * fields into server values on request. Page_Load is empty; FetchData does the work.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataRepo.models;
using eXPorter2Common;

#endregion

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjDrilldownUserGroupsGrid : eXPorter2Controls.eControl
    {
        #region Control Members

        protected System.Web.UI.HtmlControls.HtmlTable grid;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pager;
        //  Security Object Selection Info
        protected System.Web.UI.WebControls.HiddenField hfRowSelectionInfo;
        //  Security Object Selection Info
        protected System.Web.UI.WebControls.HiddenField hfAllSelected;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {          
        }
        #endregion



        #region Public Methods

        /// <summary>
        /// Reads the all-selected flag and the per-row selection text, then hands both to
        /// JqGridHelper.JqGrid_Chk_Parse, which fills the nullable flag and the row dictionary.
        /// </summary>
        public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            var allSelect = hfAllSelected.Value;
            var subdetailSelectInfo = hfRowSelectionInfo.Value;

            eXPorter2WebApplication.WebLogic.JqGridHelper.JqGrid_Chk_Parse(allSelect, subdetailSelectInfo,out allSelected, out rowSelectionInfo);

        }
        #endregion
    }
}
