/*
 * Hosts the file-chooser control ChooseAnyFileAdmin1 as an admin page and takes its page and menu
 * titles from that control. The static GetRedirectAddress overloads build the query strings that
 * ChooseAnyFileAdminParams.Gather reads. One overload asks for an entry of a given type, the other
 * for a folder choice, and both carry a back address.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Configuration;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public partial class ChooseAnyFileAdmin : eXPorter2WebApplication.eXPorter2Page<eXPorter2WebApplication.ChooseAnyFileAdminParams>, ICustomIECompatibility
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.ChooseAnyFileAdmin1.GetPageTitle());
        }

        public static string GetRedirectAddress(EFSEntryType returnType, string folder, string file, string back)
        {
            // back is itself a URL, so it is escaped. Otherwise its own '?', '&' and '=' would be
            // read as parameters of the outer query string.
            back = HttpUtility.UrlEncode(back);

            // The entry type is written as its integer value, which Gather parses and casts back
            // to EFSEntryType.
            return String.Format("~/admin/ChooseAnyFileAdmin.aspx?fsEntryType={0}&folder={1}&file={2}&back={3}",
                (int)returnType,
                folder, file, back);
        }

        public static string GetRedirectAddress(string folder, string back, bool chooseFolder)
        {
            back = HttpUtility.UrlEncode(back);

            // chooseFolder becomes "1" or "0", and Gather sets chooseFolder to true only for
            // exactly "1".
            return String.Format("~/admin/ChooseAnyFileAdmin.aspx?folder={0}&chooseFolder={1}&back={2}",
                folder, chooseFolder ? "1" : "0", back);
        }

        public override string GetMenuTitle()
        {
            return this.ChooseAnyFileAdmin1.GetMenuTitle();
        }

        #region ICustomIECompatibility Members
        public string Get_X_UA_Compatible()
        {
            // Value for the X-UA-Compatible setting, asking Internet Explorer to use its newest
            // document mode.
            return "IE=edge";
        }
        #endregion
    }
}
