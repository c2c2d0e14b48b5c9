/*
 * Code-behind for a page without query parameters. It takes its titles from its embedded control,
 * has a fixed address, and uses a parameter class that accepts every request.
 */
using System;
using System.Web;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class ViewNICs : eXPorter2Page<ViewNICsParams>
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ViewNICs1.GetPageTitle());
        }

        #endregion Events

        #region Methods

        public static string GetRedirectAddress()
        {
            return "~/admin/ViewNICs.aspx";
        }

        #endregion Methods

        #region Titles

        public override String GetMenuTitle()
        {
            return ViewNICs1.GetMenuTitle();
        }

        #endregion Titles
    }

    //////////////////////////////////////////////////////////////

    public class ViewNICsParams : IGather
    {
        #region IGather

        public Boolean Gather()
        {
            // Nothing is read, so no query value can make this page reject a request.
            return true;
        }

        #endregion IGather
    }
}
