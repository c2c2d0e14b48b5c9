/*
 * Server shell for a scorecard security grid filled on the client; it holds no server logic.
 */
using eXPorter2Controls;
using System;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
    public class SecurityStep2ObjScorecardGrid : eControl
    {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
