/*
 * Hosts the dictionary control and builds addresses to this page from table-selection parameters,
 * optionally adding a grid page index. The page title and the menu title come from the embedded
 * DictionaryCF1 control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class DictionaryCF : eXPorter2Page<DictionaryCFParams>
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.SetTitle(DictionaryCF1.GetPageTitle());
        }

        public static string GetRedirectAddress(SelectTablesParams tablesParams)
        {
            // pageIdx stays empty unless the parameters are the details subtype and carry a page
            // index, so the address then ends with an empty "pageIdx=" value. A page index of 3
            // gives "pageIdx=3".
            string pageIdx = string.Empty;
            DictionaryCFDetailsParams detailsParams = tablesParams as DictionaryCFDetailsParams;
            if (detailsParams != null)
            {
                if(detailsParams.pageIdx.HasValue)
                {
                    int tmp = detailsParams.pageIdx.Value;
                    pageIdx = tmp.ToString();
                }
            }

            if (tablesParams.cmd == ECmd.build)
            {
                return Utils.BuildUrl("~/admin/DictionaryCF.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&pageIdx={3}",
                    tablesParams.dsnName, tablesParams.dsnDriver,tablesParams.driverName, pageIdx); 
            }
            else
            {
                // Update maps to "update" and every other non-build command maps to "based".
                string s = tablesParams.cmd == ECmd.update ? "update" : "based";
                return Utils.BuildUrl("~/admin/DictionaryCF.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&pageIdx={5}",
                    s, tablesParams.dictName, tablesParams.dsnName, tablesParams.dsnDriver, tablesParams.driverName, pageIdx);
            }
        }


        public override string GetMenuTitle()
        {
            return DictionaryCF1.GetMenuTitle();
        }

    }
}
