/*
 * Code-behind for a grid user control that only exposes its table, pager and data hidden field to
 * the markup; Page_Load does nothing.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;






namespace eXPorter2WebApplication {
    public class KpiLPEPsGrid : eXPorter2Controls.eControl {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected HiddenField hfData;

        protected void Page_Load( object sender, EventArgs e ) {
        }
    }
}
