/*
 * Grid control whose data is carried in the hidden field hfData. FetchData parses that string with
 * JqGridHelper.JqGrid_DDL_Parse into a dictionary keyed by integer. Page_Load does nothing.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2WebApplication;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class OwnershipKpiGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public Dictionary<int, string> FetchData()
        {
            // The value is whatever the client wrote into the hidden field before the postback.
            string storeHidden = hfData.Value;
            Dictionary<int, string> retVal = JqGridHelper.JqGrid_DDL_Parse(storeHidden);
            return retVal;
        }

    }//chiude la classe

}//chiude il namespace
