/*
 * Hosts the user export control and takes the page title and menu title from it. The page itself
 * only builds its addresses and reads the query string. Each new visit gets a random index, and
 * the chooser return addresses carry that index with pathIsFile set to 1 for a file or 0 for a
 * folder.
 */
#region Using Directives

using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using eXPorter2Logic;
using eXPorter2Utils;
using System.Web.Services;
using eXPorter2Common;
using eXPorter2Logic.reportExport;
using eXPorter2DataRepo.models;
using eXPorter2Common.exportImport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.fileManager;

#endregion

namespace eXPorter2WebApplication
{
    public class ExportUser : eXPorter2Page<ExportUserParams>
    {
        #region Control Members

        protected ExportUserCtrl ExportUser1;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // The title is taken from ExportUserCtrl on every request, postbacks included.
            SetTitle(ExportUser1.GetPageTitle());
        }

        #endregion

        #region Public Static Methods

        public static string GetRedirectAddress()
        {
            return string.Format("~/admin/ExportUser.aspx?index={0}", Utils.random.Next());
        }

        public string GetRedirectAddressForReturnFromFileSelection(int index)
        {
            return string.Format("~/admin/ExportUser.aspx?index={0}&pathIsFile=1", index.ToString());
        }
        public string GetRedirectAddressForReturnFromFolderSelection(int index)
        {
            return string.Format("~/admin/ExportUser.aspx?index={0}&pathIsFile=0", index.ToString());
        }
        #endregion

        #region eXPorter2Page Override Members

        public override string GetMenuTitle()
        {
            return ExportUser1.GetMenuTitle();
        }

        #endregion
    }
    /// <summary>
    /// Parses the same query values as ExportLPParams. Gather fails without a valid integer index.
    /// pathIsFile and cancelled become true only for the value 1, false for any other non-blank
    /// value, and stay null when absent.
    /// </summary>
    public class ExportUserParams : IGather
    {
        #region Data Members

        public int index;
        /// <summary>
        /// Left null when the path value is missing or blank.
        /// </summary>
        public string path;
        public bool? pathIsFile = null;
        public bool? cancelled = null;

        #endregion

        #region IGather Members

        public bool Gather()
        {
            string strIndex = WebUtils.Request("index");
            int intTemp;
            if (strIndex != null && strIndex.Trim() != string.Empty)
            {
                // int.TryParse rejects values such as 12a or numbers beyond the int range, and
                // Gather then returns false.
                if (int.TryParse(strIndex, out intTemp))
                    index = intTemp;
                else
                    return false;
            }
            else
                return false;


            string strPathIsFile = WebUtils.Request("pathIsFile");
            if (strPathIsFile != null && strPathIsFile.Trim() != string.Empty)
                pathIsFile = (strPathIsFile == "1") ? true : false;


            string strPath = WebUtils.Request("path");
            if (strPath != null && strPath.Trim() != string.Empty)
                path = strPath;

            string strCancelled = WebUtils.Request("cancelled");
            if (strCancelled != null && strCancelled.Trim() != string.Empty)
                cancelled = (strCancelled == "1") ? true : false;


            return true;
        }

        #endregion
    }
}
