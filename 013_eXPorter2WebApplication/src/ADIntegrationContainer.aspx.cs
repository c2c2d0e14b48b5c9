/*
 * A page derived from ePage whose Page_Load is empty, so everything it does on load comes from
 * ePage.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
    public partial class ADIntegrationContainer : ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
