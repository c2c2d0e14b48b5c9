/*
 * Hosts the licensing child control on a user control that does nothing on load. Its only logic
 * hands back the page title stored in the control's local resources.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class EnterLicenseKeyCtrl : eControl
    {
        protected controls.Licensing Licensing1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
