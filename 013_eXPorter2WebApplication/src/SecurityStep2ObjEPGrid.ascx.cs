/*
 * User control code-behind with a grid table and pager. It adds only an empty Page_Load to its
 * base control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Configuration;

namespace eXPorter2WebApplication {
    public partial class SecurityStep2ObjEPGrid : eXPorter2Controls.eControl {
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
