/*
 * Result page for a user export, together with its query-string parameters.
 * ExportUserResultParams.Gather reads the index value from the request. The page takes both its
 * page title and its menu title from the embedded result control.
 */
using System;
using System.Web;
using System.Web.UI;

namespace eXPorter2WebApplication
{
    public class ExportUserResult : eXPorter2Page<ExportUserResultParams>
    {
        #region controls

        protected ExportUserResultCtrl ExportUserResult1;

        #endregion

        #region event handler

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.ExportUserResult1.GetPageTitle());
        }

        #endregion

        /// <summary>
        /// Builds the relative address that other pages redirect to, carrying the index that Gather
        /// later reads back.
        /// </summary>
        public static string GetRedirectAddress(int index)
        {
            return string.Format("~/admin/ExportUserResult.aspx?index={0}", index);
        }

        public override string GetMenuTitle()
        {
            return this.ExportUserResult1.GetMenuTitle();
        }
    }

    public class ExportUserResultParams : IGather
    {
        /// <summary>
        /// Stays at its default of 0 until Gather succeeds.
        /// </summary>
        public int index;

        #region pseudo abstract methods

        /// <summary>
        /// Returns true only when index is present, not blank and parses as an Int32. For example,
        /// "12" sets index to 12 and returns true. Both "abc" and a missing value return false and
        /// leave index unchanged.
        /// </summary>
        public bool Gather()
        {
            string indexStr = WebUtils.Request("index");

            int indexConv;
            if (indexStr != null && indexStr.Trim() != string.Empty && Int32.TryParse(indexStr, out indexConv))
            {
                this.index = indexConv;
                return true;
            }

            return false;
        }

        #endregion

    }
}
