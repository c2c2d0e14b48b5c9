/*
 * Code-behind for a weekly KPI definition grid made of a grid table and a pager; Page_Load does
 * nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.controls
{
    public partial class KpiLPWeeklyDefGrid : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
