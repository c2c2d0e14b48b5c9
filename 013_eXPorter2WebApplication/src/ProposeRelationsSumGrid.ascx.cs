/*
 * Code-behind for a relations summary grid whose checkbox selection is kept in hidden fields.
 * FetchData decodes hfAllSelected and hfRowSelectionInfo through JqGridHelper.JqGrid_Chk_Parse
 * into a nullable all-selected flag and a per-row id-to-checked dictionary.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public partial class ProposeRelationsSumGrid : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns whatever selection the client stored in the hidden fields at the time the form
        /// was posted.
        /// </summary>
        public void FetchData(out bool?                         allSelected, 
                              out Dictionary<int, bool>         rowSelectionInfo)
        {
            // prepare data            
            var hf_allSelected              = hfAllSelected.Value;
            var hf_rowSelectionInfo         = hfRowSelectionInfo.Value;

            // deserialize data
            eXPorter2WebApplication.WebLogic.JqGridHelper.JqGrid_Chk_Parse(hf_allSelected,
                                                                           hf_rowSelectionInfo,
                                                                           out allSelected,
                                                                           out rowSelectionInfo);
        }
    }
}
