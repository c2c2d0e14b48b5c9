/*
 * Hosts the LP import control and takes its page and menu titles from it. Also declares the
 * parameter class for the dashboard export result page, which needs only an integer index.
 */
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class ImportLP : eXPorter2Page<ImportLPParams>
    {
        protected ImportLPCtrl ImportLP1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ImportLP1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/ImportLP.aspx";
        }

        public override string GetMenuTitle()
        {
            return ImportLP1.GetMenuTitle();
        }
    }

    public class ExportDashResultParams : IGather
    {
        public int index;

        /// <summary>
        /// Succeeds only when index is present, non-blank and parses as an integer; otherwise index
        /// stays 0 and false is returned.
        /// </summary>
        public bool Gather()
        {
            var sIndex = WebUtils.Request("index");
            int _index;
            if (sIndex != null && sIndex.Trim() != String.Empty)
            {
                if (Int32.TryParse(sIndex, out _index))
                {
                    this.index = _index;
                    return true;
                }
            }

            return false;
        }
    }
}
