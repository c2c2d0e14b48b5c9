/*
 * Code-behind for a control holding a grid table and a pager element; its load handler does
 * nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication.scorecards {
    public partial class GridPickBaseNonKpiEP : eXPorter2Controls.eControl {
        protected void Page_Load(object sender, EventArgs e) {
            
        }
    }
}
