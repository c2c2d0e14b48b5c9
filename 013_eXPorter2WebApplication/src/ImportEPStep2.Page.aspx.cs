/*
 * Sets the page title from the embedded ImportEPStep2_1 control on every load, postbacks included,
 * and builds this page's app-relative URL with the given index and the numeric EImportType.ep
 * value as query parameters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
    public partial class ImportEPStep2 : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(ImportEPStep2_1.GetPageTitle());
        }

        /// <summary>
        /// Gets redirect address of page
        /// </summary>
        /// <returns></returns>
        public static string GetRedirectAddress(int index)
        {
            return string.Format("~/admin/ImportEPStep2.aspx?index={0}&importType={1}", index, (int)eXPorter2Common.EImportType.ep);
        }
    }
}
