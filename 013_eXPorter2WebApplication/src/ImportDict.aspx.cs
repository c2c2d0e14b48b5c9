/*
 * Defines the request parameters and the page class for importing dictionaries. ImportDictParams
 * reads path and cancelled from the request, and the page takes its window title and menu title
 * from its embedded ImportDictCtrl control.
 */
using System;
using System.Web.UI;

using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    public class ImportDictParams : IGather
    {
        public string path;
        public bool? cancelled = null;

        public bool Gather()
        {
            string ppath = WebUtils.Request("path");
            if (ppath != null && ppath.Trim() != string.Empty)
            {
                path = ppath;
            }

            string tcancelled = WebUtils.Request("cancelled");
            if (tcancelled != null && tcancelled.Trim() != string.Empty)
            {
                // Any non-blank value other than "1" gives false, while an absent or blank
                // parameter leaves cancelled null, so null means the value was not sent.
                cancelled = (tcancelled == "1");
            }
            return true;
        }
    }
    public class ImportDict : eXPorter2Page<ImportDictParams>
    {
        protected ImportDictCtrl ImportDict1;
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ImportDict1.GetPageTitle());
        }
        public static string GetRedirectAddress()
        {
            return "~/admin/ImportDict.aspx";
        }
        public override string GetMenuTitle()
        {
            return ImportDict1.GetMenuTitle();
        }
    }
}
