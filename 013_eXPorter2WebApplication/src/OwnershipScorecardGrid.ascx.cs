/*
 * Reads the grid's posted choices back on the server. FetchData takes the raw text of the hidden
 * field hfData and returns what JqGridHelper.JqGrid_DDL_Parse builds from it, a map from integer
 * keys to string values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Flan.Controls;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using AjaxControlToolkit;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public partial class OwnershipScorecardGrid : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public Dictionary<int, string> FetchData()
        {
            // Get the data from the hidden field
            string hfData_value = hfData.Value;
            Dictionary<int, string> ddl = JqGridHelper.JqGrid_DDL_Parse(hfData_value);
            return ddl;
        }

    }
}
