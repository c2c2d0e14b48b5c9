using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
    public partial class ExportLPResult : eXPorter2Page<ExportLPResultParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(ExportLPResult1.GetPageTitle());
        }

        /// <summary>
        /// Gets redirect address of page, but for javascript.
        /// It should be separated from java script and called from server,
        /// because sender is javascript, and it doesn't work!
        /// </summary>
        /// <returns></returns>
        public static string GetRedirectAddressForJS(int index)
        {
            // The path is relative with no "~/" prefix, because the browser resolves it against
            // the current URL rather than the server resolving it.
            return string.Format("ExportLPResult.aspx?index={0}", index);
        }

        public override string GetMenuTitle()
        {
            // Delegates to the embedded control so that the menu title lives in that control's
            // resources.
            return ExportLPResult1.GetMenuTitle();
        }
    }
}
