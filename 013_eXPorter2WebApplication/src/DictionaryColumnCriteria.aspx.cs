namespace eXPorter2WebApplication
{
    using System;
    using eXPorter2Common;
    using eXPorter2WebApplication.WebLogic;
    using eXPorter2DataAccess;
    using eXPorter2Utils;

    /// <summary>
    /// Dictionary column criteria page.
    /// </summary>
    public class DictionaryColumnCriteria : eXPorter2Page<DictionaryColumnCriteriaParams>
    {
        /// <summary>
        /// Dictionary column criteria control.
        /// </summary>
        protected DictionaryColumnCriteriaCtrl DictionaryColumnCriteria1;

        /// <summary>
        /// Page load for Dictionary column criteria.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(this.DictionaryColumnCriteria1.GetPageTitle());
        }

        /// <summary>
        /// Gets the redirect url for dictionary criteria page.
        /// </summary>
        /// <param name="dictCritParams">
        /// Dictionary criteria parameters.
        /// </param>
        /// <param name="criteriaIdx">
        /// Criteria index.
        /// </param>
        /// <param name="canContinue">
        /// Indicates if setup should continue.
        /// </param>
        /// <returns>
        /// The redirect url.
        /// </returns>
        public static string GetRedirectAddress(
            DictionaryCriteriaParams dictCritParams,
            int criteriaIdx,
            bool canContinue)
        {
            // An empty pageIdx leaves "pageIdx=" in the query string with no value, so the target
            // page sees the index as absent rather than as zero.
            var pageIdx = dictCritParams.pageIdx.HasValue
                              ? dictCritParams.pageIdx.ToString()
                              : string.Empty;
            // A new criteria has no dictionary yet, so this address carries neither cmd nor
            // dictName; the target page must treat a missing cmd as adding a new one.
            if (dictCritParams.cmd == ECmd.AddNew)
            {
                return Utils.BuildUrl(
                    "~/admin/DictionaryColumnCriteria.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&criteriaIdx={3}&canContinue={4}&pageIdx={5}", 
                    dictCritParams.dsnName, 
                    dictCritParams.dsnDriver, 
                    dictCritParams.driverName, 
                    criteriaIdx,
                    canContinue ? "1" : "0",
                    pageIdx);
            }

            // Every command other than Update, AddNew included elsewhere, is sent as "based".
            // Adding a new ECmd value would silently produce a "based" link.
            var cmd = dictCritParams.cmd == ECmd.Update ? "update" : "based";
            return Utils.BuildUrl(
                    "~/admin/DictionaryColumnCriteria.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&criteriaIdx={5}&canContinue={6}&pageIdx={7}", 
                    cmd, 
                    dictCritParams.dictName, 
                    dictCritParams.dsnName, 
                    dictCritParams.dsnDriver, 
                    dictCritParams.driverName, 
                    criteriaIdx,
                    canContinue ? "1" : "0",
                    pageIdx);
        }

        /// <summary>
        /// Gets the redirect url for dictionary criteria page.
        /// </summary>
        /// <param name="dictCritParams">
        /// Dictionary criteria parameters.
        /// </param>
        /// <param name="canContinue">
        /// Indicates if setup should continue.
        /// </param>
        /// <returns>
        /// The redirect url.
        /// </returns>
        public static string GetRedirectAddress(
            DictionaryCriteriaParams dictCritParams,
            bool canContinue)
        {
            // Same as the overload that takes an index, but with no criteriaIdx in the query, so
            // the target page opens without a criteria selected.
            var pageIdx = dictCritParams.pageIdx.HasValue
                              ? dictCritParams.pageIdx.ToString()
                              : string.Empty;
            if (dictCritParams.cmd == ECmd.AddNew)
            {
                return Utils.BuildUrl(
                    "~/admin/DictionaryColumnCriteria.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&canContinue={3}&pageIdx={4}", 
                    dictCritParams.dsnName, 
                    dictCritParams.dsnDriver, 
                    dictCritParams.driverName, 
                    canContinue ? "1" : "0",
                    pageIdx);
            }

            // Any command that is not Update goes out as "based"; the query keys must stay in step
            // with the ones the other overload writes.
            var cmd = dictCritParams.cmd == ECmd.Update ? "update" : "based";
            return Utils.BuildUrl(
                    "~/admin/DictionaryColumnCriteria.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&canContinue={5}&pageIdx={6}", 
                    cmd, 
                    dictCritParams.dictName, 
                    dictCritParams.dsnName, 
                    dictCritParams.dsnDriver, 
                    dictCritParams.driverName, 
                    canContinue ? "1" : "0",
                    pageIdx);
        }

        /// <summary>
        /// Gets the title of the menu object for this page.
        /// </summary>
        /// <returns>
        /// Title of the menu object for Dictionary column criteria.
        /// </returns>
        public override string GetMenuTitle()
        {
            return this.DictionaryColumnCriteria1.GetMenuTitle();
        }
    }
}
