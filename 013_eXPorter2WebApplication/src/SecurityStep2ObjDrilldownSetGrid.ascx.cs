/*
 * Code-behind for a grid control; its Page_Load is empty, so it adds no server-side behavior to
 * its grid table and pager.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2ObjDrilldownSetGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
