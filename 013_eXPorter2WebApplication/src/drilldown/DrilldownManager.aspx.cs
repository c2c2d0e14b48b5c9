/*
 * Page class for the drilldown manager. Its Page_Load is empty, so it adds no behaviour beyond
 * ePage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Logic.drilldown;
using eXPorter2Controls;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DrilldownManager : ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
