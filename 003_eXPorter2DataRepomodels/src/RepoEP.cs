using System;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2DataRepo.models
{
    /// <summary>
    /// Repository for exploration pages
    /// </summary>
    public class RepoEP : RepoBase<biDataContext> 
    {
        #region get queries

        /// <summary>
        /// Gets the report
        /// </summary>
        /// <param name="idReport">id report</param>
        /// <returns>the report</returns>
        public Report GetReport(int idReport)
        {
            // This returns null for an unknown id and throws if several rows share it.
            return biDBContext.Reports.SingleOrDefault(r => r.IDReport == idReport);
        }

        /// <summary>
        /// Gets the EP by IDReport
        /// </summary>
        /// <param name="idReport">the report id</param>
        /// <returns>the EP</returns>
        public EP GetEP(int idReport)
        {
            return biDBContext.EPs.SingleOrDefault(e => e.IDReport == idReport);
        }

        /// <summary>
        /// Gets the EP by dict and EP names
        /// </summary>
        /// <param name="dictName">the dict name</param>
        /// <param name="epName">the EP name</param>
        /// <returns>the EP</returns>
        public EP GetEP(string dictName, string epName)
        {
            // SingleOrDefault returns null when no page matches and throws when two pages in one
            // dictionary share a name.
            return biDBContext.EPs.SingleOrDefault(e => e.Report.DictName == dictName && e.EPName == epName);
        }

        /// <summary>
        /// Get all dictionaries
        /// </summary>
        /// <returns>all dictionaries</returns>
        public System.Data.Linq.Table<Dictionary> GetDicts()
        {
            return biDBContext.Dictionaries;
        }

        /// <summary>
        /// Get all EPs
        /// </summary>
        /// <returns>all EPs</returns>
        public System.Data.Linq.Table<EP> GetEPs()
        {
            return biDBContext.EPs;
        }

        /// <summary>
        /// Get all LPs
        /// </summary>
        public System.Data.Linq.Table<LP> GetLPs()
        {
            return biDBContext.LPs;
        }

        public System.Data.Linq.Table<Dashboard> GetDashs()
        {
            return biDBContext.Dashboards;
        }

        /// <summary>
        /// Gets the EP types
        /// </summary>
        public List<string> GetEPTypes()
        {
            // The names are sorted in the database before projection, so callers get an
            // alphabetical list.
            return biDBContext.EPTypes.OrderBy(t => t.EPTypeName).Select(t => t.EPTypeName).ToList();
        }

        /// <summary>
        /// Gets the LP types
        /// </summary>
        public List<string> GetLPTypes()
        {
            return biDBContext.LPTypes.OrderBy(t => t.LPTypeName).Select(t => t.LPTypeName).ToList();
        }          

        /// <summary>
        /// Gets the EPs by user that are usable in drilldown
        /// </summary>
        /// <param name="username">the username</param>
        /// <returns>the exploration pages</returns>
        public IQueryable<EP> GetEPsUsableInDrilldown(string username)
        {
            var r = RepoStaticHelper.GetEPsByUser(biDBContext, username);
            // The query is only composed here. GetEPsByUser's filter and this one are translated
            // together into one SQL query when enumerated.
            return r.Where(e => e.UsableInDrilldown == true);
        }

        public IQueryable<EP> SearchEPsUsableInDrilldown(string username, string[] arrName, string[] arrDict, string[] arrCreator)
        {
            var v = GetEPsUsableInDrilldown(username).AsQueryable<EP>();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var epName in arrName)
                {
                    // Copying the loop variable keeps each deferred predicate bound to its own
                    // term. Under C# 5 semantics each foreach iteration already gets a fresh
                    // variable, so this copy only matters to older compilers.
                    string name = epName;
                    // Each name term adds another Where, so the terms are ANDed: with "Sales" and
                    // "Q1", a page must contain both. An empty array or null adds no filter.
                    v = v.Where(e => e.EPName.Contains(name));
                }
            }

            if (arrDict != null && arrDict.Length > 0)
            {
                foreach (var dictName in arrDict)
                {
                    string dict = dictName;
                    // Dictionary terms are ANDed too, and they match substrings of the report's
                    // DictName, not exact names.
                    v = v.Where(e => e.Report.DictName.Contains(dict));
                }
            }

            if (arrCreator != null && arrCreator.Length > 0)
            {
                foreach (var creatorName in arrCreator)
                {
                    string creator = creatorName;
                    // Creator terms narrow the results further. All three groups combine with AND
                    // over the drill-down set.
                    v = v.Where(e => e.Report.CreatorName.Contains(creator));
                }
            }

            // Nothing runs until the caller enumerates the result, so it stays bound to the live
            // data context.
            return v;
        } 
        #endregion
    }
}
