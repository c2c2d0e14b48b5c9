/*
 * Master page for the drilldown pages. During init, when there is no current user, it loads the
 * default user through ChangeRole(null) before base initialization runs. On the first request it
 * selects the imsuser role in the header and turns off changing the default dictionary. GetHeader
 * gives CommonMaster the drilldown header control.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using System.Web;

namespace eXPorter2WebApplication
{
    public partial class eXPorter2Drilldown : CommonMaster
    {
        protected override void OnInit(EventArgs e)
        {
            if (Current.user == null) {
                ChangeRole(null);  // load the default user
            }
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) {
                HeaderDrilldown1.SelectedRole = EUserRole.imsuser;
                DesignerParamsManager.canChangeDefaultDict = false;
            }
        }

        protected override IHeader GetHeader()
        {
            return HeaderDrilldown1;
        }
    }
}
