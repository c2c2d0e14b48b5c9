/*
 * Holds a jqGrid table, its pager and a hidden field into which the client writes the grid's
 * dropdown choices. FetchData turns that field into an id-to-text dictionary.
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
    public class OwnershipDrilldownGrid : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected HiddenField hfData;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Parsing of the hidden field's text is left to JqGrid_DDL_Parse, which produces the
        /// int-keyed dictionary.
        /// </summary>
        public Dictionary<int, string> FetchData()
        {
            string data = this.hfData.Value;
            return JqGridHelper.JqGrid_DDL_Parse(data);
        }
    }
}
