/*
 * Code-behind for a grid user control that declares only its table and pager for the markup;
 * Page_Load has no logic.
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
    public class SecurityStep2ObjDictGrid : eXPorter2Controls.eControl {
        protected HtmlTable grid;
        protected HtmlGenericControl pager;

        protected void Page_Load( object sender, EventArgs e ) {
        }
    }
}
