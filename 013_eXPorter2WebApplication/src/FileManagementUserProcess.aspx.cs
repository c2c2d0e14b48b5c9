/*
 * Page hosting FileManagementUserProcessCtrl: it takes its page and menu titles from the control,
 * builds its own redirect URL, and asks for edge compatibility mode through
 * ICustomIECompatibility.
 */
using System;
using eXPorter2Logic.lp;
using eXPorter2Logic;
using eXPorter2Common;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class FileManagementUserProcess : eXPorter2Page<FileManagementUserProcessParams>, ICustomIECompatibility
    {
        protected FileManagementUserProcessCtrl FileManagementUserProcess1;
       
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(FileManagementUserProcess1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/userProcess/FileManagementUserProcess.aspx";
        }

        /// <summary>
        /// The back target is URL-encoded so that a value containing '?' or '&amp;' stays one query
        /// parameter.
        /// </summary>
        public static string GetRedirectAddress(string back)
        {
            return "~/userProcess/FileManagementUserProcess.aspx?back=" +
                eXPorter2Utils.Utils.UrlEncode(back);
        }


        public override string GetMenuTitle()
        {
            return FileManagementUserProcess1.GetMenuTitle();
        }

        public string Get_X_UA_Compatible()
        {
            // Value for the X-UA-Compatible setting; "IE=edge" selects the newest available
            // rendering mode.
            return "IE=edge";
        }
    }
}
