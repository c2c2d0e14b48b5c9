/*
 * Hosts the update step of the installation. On load it builds the browser title from the
 * application's full name and the embedded control's title, and marks the header as needing no
 * authorization.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class InstallStepUpdate : ePage
    {
		#region Controls
		protected eXPorter2WebApplication.controls.Header Header1;
		protected InstallStepUpdateCtrl InstallStepUpdate1;
        #endregion
        
		protected void Page_Load(object sender, EventArgs e)
		{
			object o = InstallStepUpdate1.GetPageTitle();
			// The markup title is kept when the control's title resource is missing.
			if (o != null) Page.Title = Common.GetAppFullName() + " :: " + o.ToString();

			Header1.AuthLevel = EAuthLevel.NO_AUTHORIZATION_NEEDED;
		}

        public static string GetRedirectAddress()
        {
			return "~/installation/InstallStepUpdate.aspx";
        }
    }
}
