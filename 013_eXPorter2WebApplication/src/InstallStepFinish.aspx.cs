/*
 * Code-behind for the page shown when installation has finished. It titles the page with the
 * application name plus the control's localized title and sets the header to the not-logged-in
 * level, because the page is reached before anyone can sign in.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Flan.Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using eXPorter2Controls;
using eXPorter2DataRepo;

namespace eXPorter2WebApplication
{
    public partial class InstallStepFinish : ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            object pageTitleObj = InstallStepFinish1.GetPageTitle();
            // The title is left unchanged when the control has no title resource.
            if (pageTitleObj != null)
            {
                this.Page.Title = Common.GetAppFullName() + " :: " + pageTitleObj.ToString();
            }

            Header1.AuthLevel = eXPorter2Common.EAuthLevel.NotLogged;
        }

        public static string GetRedirectAddress()
        {
            return "~/installation/InstallStepFinish.aspx";
        }

        /// <summary>
        /// Same page with "standard=1" added, for the standard variant of the finish step.
        /// </summary>
        public static string GetRedirectAddress_Standard()
        {
            return "~/installation/InstallStepFinish.aspx?standard=1";
        }
    }
}
