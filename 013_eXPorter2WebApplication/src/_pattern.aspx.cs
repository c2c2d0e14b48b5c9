/*
 * A minimal page whose title and menu title come from local resources, paired with a parameter
 * class that accepts every request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.reportExport;
using eXPorter2Worker;
using eXPorter2Utils;
using Resources;

namespace eXPorter2WebApplication
{
    public partial class _pattern : eXPorter2Page<_patternParams>
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The title is passed as the raw resource object, which is null if the PageTitle
            // resource is missing.
            this.SetTitle(GetLocalResourceObject("PageTitle"));
        }

        #endregion

        #region Public

        public static string GetRedirectAddress()
        {
            return "~/admin/UsersTable.aspx";
        }

        /// <summary>
        /// A missing MenuTitle resource gives an empty string rather than null.
        /// </summary>
        public override string GetMenuTitle()
        {
            string result = string.Empty;
            object menuTitle = GetLocalResourceObject("MenuTitle");
            if (menuTitle != null)
                result = menuTitle.ToString();

            return result;
        }

        #endregion
    }

    public class _patternParams : IGather
    {
        #region IGather Members

        /// <summary>
        /// No query values are read, so gathering always succeeds.
        /// </summary>
        public bool Gather()
        {
            return true;
        }

        #endregion
    }
}
