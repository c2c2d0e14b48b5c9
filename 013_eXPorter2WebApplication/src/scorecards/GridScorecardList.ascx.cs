/*
 * Scorecard list control whose MyDataBind puts the scorecard open-URL format into a label and
 * points a link at the JsonScorecards handler, which serves the grid's data one page at a time.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;

namespace eXPorter2WebApplication.scorecards
{
    public class GridScorecardList : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected Label lblScOpenUrlFormat;
        protected HyperLink lnkJsonScorecardsUrl;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void MyDataBind(string scOpenUrlFormat)
        {
            lblScOpenUrlFormat.Text = scOpenUrlFormat;
            lnkJsonScorecardsUrl.NavigateUrl = JsonScorecards.GetRedirectAddress();
        }
    }
}
