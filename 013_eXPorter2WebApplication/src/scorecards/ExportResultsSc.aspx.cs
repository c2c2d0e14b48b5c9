/*
 * Serves a page that looks up stored export parameters by an index taken from the query string and
 * hands title and menu text over to its embedded control. GetRedirectAddress puts the index into
 * the URL, and Gather reads it back from the request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.scorecards
{
    public class ExportResultsSc : eXPorter2Page<ExportResultsScParams>
    {
        protected ScriptManager ScriptManager1;
        protected ExportResultsScCtrl ExportResultsSc1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ExportResultsSc1.GetPageTitle());
        }



        //_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/

        public static string GetRedirectAddress(int storeIdx)
        {
            // The index must point to an entry already in the data store, because Gather resolves
            // it against that store.
            return string.Format("~/scorecards/ExportResultsSc.aspx?storeIdx={0}", storeIdx);
        }

        public override string GetMenuTitle()
        {
            return ExportResultsSc1.GetMenuTitle();
        }
    }

    public class ExportResultsScParams : IGather
    {
        public InitEPBasedKpiParams initEPBasedKpiParams { get; private set; }

        /// <summary>
        /// Returns false when storeIdx is missing, is not an integer, or has no stored entry;
        /// returns true only once initEPBasedKpiParams has been set.
        /// </summary>
        public bool Gather()
        {
            var paramStoreIdx = Utils.ParseInt(WebUtils.Request("storeIdx"));
            if (paramStoreIdx != null)
            {
                this.initEPBasedKpiParams = DataStore<InitEPBasedKpiParams>.GetFromStore((int)paramStoreIdx);
                if (this.initEPBasedKpiParams != null)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
