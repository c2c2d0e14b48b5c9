/*
 * An ascx code-behind that declares only the grid table and pager container fields, with an empty
 * Page_Load, so all of its rendered content comes from its markup.
 */
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.relations;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataRepo;

namespace eXPorter2WebApplication
{
    public class ProposeRelationsSummaryAddedRelationsGrid : eXPorter2Controls.eControl
    {
        protected System.Web.UI.HtmlControls.HtmlTable grid;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pager;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
