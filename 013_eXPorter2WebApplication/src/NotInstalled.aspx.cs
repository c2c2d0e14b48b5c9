/*
 * Code-behind for the page shown while the application is not yet usable. By default the
 * in-progress message is shown; when the request carries notLocal=1 on first load, the not-local
 * message replaces it. The static helpers build the three addresses that lead here.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2Worker;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Flan.Controls;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class NotInstalled : ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            object pageTitleObj = GetLocalResourceObject("PageTitle");
            if (pageTitleObj != null)
            {
                this.Page.Title = Common.GetAppFullName() + " :: " + pageTitleObj.ToString();
            }

            if (!IsPostBack)
            {
                string notLocalStr = Request["notLocal"];
                // Only the exact value "1" swaps the labels; any other value, or none, keeps the
                // in-progress message.
                if (notLocalStr != null && notLocalStr == "1")
                {
                    LabelInProgress.Visible = false;
                    LabelNotLocal.Visible = true;
                }
            }
        }

        public static string GetRedirectAddressForInProgress()
        {
            return "~/NotInstalled.aspx";
        }

        /// <summary>
        /// The path is URL-encoded so that any characters it contains stay inside the single path
        /// value.
        /// </summary>
        public static string GetRedirectAddressForInProgress(string path)
        {
            return String.Format("~/NotInstalled.aspx?path={0}", Utils.UrlEncode(path));
        }

        public static string GetRedirectAddressForNotLocal()
        {
            return "~/NotInstalled.aspx?notLocal=1";
        }
    }
}
