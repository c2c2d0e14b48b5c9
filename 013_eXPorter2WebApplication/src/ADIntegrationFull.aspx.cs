/*
 * Code-behind for a page that derives from ePage and does nothing when it loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class ADIntegrationFull : ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
