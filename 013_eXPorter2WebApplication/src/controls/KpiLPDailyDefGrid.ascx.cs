/*
 * Code-behind that exposes an HTML table and a pager element to the control's markup. Its load
 * handler is empty, so the code shown adds no behaviour to them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Logic.scorecards;
using Flan.Controls;
using eXPorter2Logic.lp;
using eXPorter2DataSets;
using eXPorter2Utils;


namespace eXPorter2WebApplication.controls
{
    public class KpiLPDailyDefGrid : eXPorter2Controls.eControl
    {
        #region CONTROLS

        protected HtmlTable grid;
        protected HtmlGenericControl pager;

        #endregion
        #region EVENTS

        #region Page Load

        /// <summary>
        /// Nothing happens on load; grid and pager keep whatever the markup defines.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion
    }
}
