/*
 * A user control that holds only server references to an HTML table and a pager element; its
 * Page_Load is empty, so it adds no rows or paging itself.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2Logic.relations;

namespace eXPorter2WebApplication
{
	public class ProposeRelationsSummaryDeletedRelationsGrid : eControl
	{
		protected HtmlTable grid;
		protected HtmlGenericControl pager;

		protected void Page_Load( object sender, EventArgs e )
        {
        }
	}
}
