/*
 * Code-behind whose load handler is empty, so the grid table and pager it declares get no
 * server-side work from this class beyond the base control.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

namespace eXPorter2WebApplication
{
    public partial class ImportDictStep4Grid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
