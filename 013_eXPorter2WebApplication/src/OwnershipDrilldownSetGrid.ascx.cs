/*
 * Grid control whose edits reach the server through the hidden field hfData. FetchData parses the
 * posted text with JqGridHelper.JqGrid_DDL_Parse into a map from integer keys to string values.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class OwnershipDrilldownSetGrid : eControl
    {
        #region web events
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        public Dictionary<int, string> FetchData()
        {
            string hfVal_hfData = this.hfData.Value;

            return JqGridHelper.JqGrid_DDL_Parse(hfVal_hfData);
        }
    }
}
