/*
 * Declares the query parameters for the user import page and the page itself. The page takes its
 * title and menu title from its embedded ImportUser1 control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class ImportUserParams : IGather
    {
        public string path;
        public bool? cancelled = null;

        /// <summary>
        /// Blank or missing values leave the fields as they were, so path stays null and cancelled
        /// stays null. A non-blank cancelled value is true only when it is exactly "1", so "0" or
        /// "yes" give false. Gather never rejects a request.
        /// </summary>
        public bool Gather()
        {
            string pathStr = WebUtils.Request("path");
            if (pathStr != null && pathStr.Trim() != string.Empty)
            {
                path = pathStr;
            }

            string cancelledStr = WebUtils.Request("cancelled");
            if (cancelledStr != null && cancelledStr.Trim() != string.Empty)
            {
                cancelled = cancelledStr == "1";
            }

            return true;
        }
    }

    public partial class ImportUser : eXPorter2Page<ImportUserParams>
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(ImportUser1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/ImportUser.aspx";
        }

        public override string GetMenuTitle()
        {
            return ImportUser1.GetMenuTitle();
        }

    }
}
