/*
 * Code-behind for a criteria page whose titles come from its embedded control, plus the parameter
 * class that reads an optional page index from the request. GetRedirectAddress builds the page URL
 * and fills pageIdx only when the incoming parameters are DictionaryColumnCriteriaParams with an
 * index set. DictionaryCriteriaParams.Gather parses pageIdx first and then returns the base Gather
 * result, so the index never decides whether gathering succeeds.
 */
using System;
using System.Web;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class DictionaryCriteria : eXPorter2Page<DictionaryCriteriaParams>
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(DictionaryCriteria1.GetPageTitle());
        }

        #endregion Events

        #region Methods

        public static string GetRedirectAddress(SelectTablesParams tablesParams)
        {
            // The empty default means the URL always contains the pageIdx key, e.g. "...&pageIdx="
            // when no index is known.
            string pageIdx = String.Empty;

            // Only this parameter type is checked for an index, so any other SelectTablesParams
            // produces an empty pageIdx.
            if (tablesParams is DictionaryColumnCriteriaParams)
                if (((DictionaryColumnCriteriaParams)tablesParams).pageIdx.HasValue)
                {
                    var idx = ((DictionaryColumnCriteriaParams)tablesParams).pageIdx.Value;
                    pageIdx = idx.ToString();
                }

            if (tablesParams.cmd == eXPorter2Common.ECmd.add)
                return Utils.BuildUrl("~/admin/DictionaryCriteria.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&pageIdx={3}",
                    tablesParams.dsnName, tablesParams.dsnDriver, tablesParams.driverName, pageIdx);
            else
            {
                // Add leaves out cmd and dictName; edit maps to "update" and any other command to
                // "based".
                string cmd = tablesParams.cmd == eXPorter2Common.ECmd.edit ? "update" : "based";
                return Utils.BuildUrl("~/admin/DictionaryCriteria.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&pageIdx={5}",
                    cmd, tablesParams.dictName, tablesParams.dsnName, tablesParams.dsnDriver, tablesParams.driverName, pageIdx);
            }
        }

        #endregion Methods

        #region Titles

        public override String GetMenuTitle()
        {
            return DictionaryCriteria1.GetMenuTitle();
        }

        #endregion Titles
    }

    //////////////////////////////////////////////////////////////

    public class DictionaryCriteriaParams : SelectTablesParams
    {
        #region Data

        // Index of the page in which we were when management of criteria has been initiated
        public int? pageIdx = null;

        #endregion Data

        #region IGather

        public override Boolean Gather()
        {
            string strPageIdx = WebUtils.Request("pageIdx");
            Int32 iPageIdx;
            // A missing, blank or non-numeric value leaves pageIdx null without failing. For
            // example, "7" sets 7 and "abc" leaves null.
            if (strPageIdx != null && strPageIdx.Trim() != String.Empty && Int32.TryParse(strPageIdx, out iPageIdx))
                pageIdx = iPageIdx;

            return base.Gather();
        }

        #endregion IGather
    }
}
