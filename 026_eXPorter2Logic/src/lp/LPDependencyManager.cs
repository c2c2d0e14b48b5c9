/*
 * Works out which EP and dictionary pairs a user or user group would be missing once an LP is
 * assigned or uploaded, and which users and groups can already reach an LP. Each pair-list method
 * calls its DataTable counterpart. That counterpart builds SQL text from escaped names, runs it
 * through a TransactionReference with a table adapter from AdapterManager, and returns the raw
 * table. The wrapper then turns each row into an EPDictPair. The class keeps no state, so the
 * methods can be called in any order, and a null name or list gives null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Utils;
using eXPorter2DataAccess;

namespace eXPorter2Logic.lp
{
    public class LPDependencyManager
    {

        #region Dependent EPs that need to be added

        /// <summary>
        /// This method compares the EPs that are present in assigned LP but not present
        /// in EPs database of a user... we call these dependent EPs that need to be added.
        /// </summary>
        /// <param name="lpName"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static List<EPDictPair> GetDependentEPDictPairs_AssignedUser(string lpName, string userName)
        {
            // Returns null both when lpName is null and when the query finds no rows, so callers
            // never get an empty list and must test for null instead.
            DataTable epTable = GetDependentEPsAdd_AssignedUser(lpName, userName);
            if (epTable != null && epTable.Rows.Count > 0)
            {
                string epName, dictName;
                // The capacity equals the row count because each row yields exactly one pair, and
                // DISTINCT in the query means no EPName/DictName combination repeats.
                List<EPDictPair> list = new List<EPDictPair>(epTable.Rows.Count);
                foreach (DataRow dr in epTable.Rows)
                {
                    // Columns are read by name, so they must match the names selected in the
                    // query; ToString turns a DBNull value into an empty string.
                    epName = (dr["EPName"]).ToString();
                    dictName = (dr["DictName"]).ToString();
                    list.Add(new EPDictPair(epName, dictName));
                }
                return list;
            }
            return null;
        }

        /// <summary>
        /// Walks LP to LPLine to LPLineParamEP to Report to EP and returns every EP the LP's line
        /// parameters reference that has no UserEP row for this user. It also requires that the
        /// user is not the OwnershipLP or OwnershipEP user name. Unlike the upload variant, it does
        /// not exclude an LP the user already holds in UserLP.
        /// </summary>
        public static DataTable GetDependentEPsAdd_AssignedUser(string lpName, string userName)
        {
            if (lpName != null)
            {
                // {0} is the user name and {1} the LP name, both passed through
                // EscapeValueForSqlQuotes. The LP name is compared as an N'' Unicode literal,
                // while the user name uses a plain literal.
                string query = String.Format(
                @"SELECT DISTINCT EP.EPName, Report.DictName 
                FROM LPLineParamEP 
                    INNER JOIN LPLine ON LPLineParamEP.IDLPLine = LPLine.IDLPLine 
                    INNER JOIN Report ON LPLineParamEP.IDReport = Report.IDReport 
                    INNER JOIN EP ON Report.IDReport = EP.IDReport 
                    INNER JOIN LP ON LPLine.LPName = LP.LPName 
                    LEFT OUTER JOIN OwnershipEP ON Report.IDReport = OwnershipEP.EPIDReport 
                    LEFT OUTER JOIN OwnershipLP ON LP.LPName = OwnershipLP.LPName
                WHERE (LP.LPName = N'{1}') 
                    AND (OwnershipLP.UserName <> '{0}') AND (OwnershipEP.UserName <> '{0}') 
                    AND ((SELECT COUNT(*) AS epCount FROM UserEP AS UserEP_1 WHERE (UserName = '{0}') AND (EPIDReport = Report.IDReport)) = 0)",
                Common.EscapeValueForSqlQuotes(userName), Common.EscapeValueForSqlQuotes(lpName));
                // The adapter is handed to ExecuteQuery together with the SQL. Both objects are
                // disposed when the using blocks are left, which still happens when the return
                // runs inside them.
                using (TransactionReference tref = new TransactionReference())
                {
                    using (UserLPTableAdapter ta = AdapterManager.Create<UserLPTableAdapter>())
                    {
                        DataTable table = tref.ExecuteQuery(query, ta);
                        return table;
                    }
                }
            }
            // Only a null lpName skips the query; an empty string is still sent and simply matches
            // whatever LP rows carry that name.
            return null;
        }

        /// <summary>
        /// This method compares the EPs that are present in uploaded LPs but not present
        /// in EPs database of a user... we call these dependent EPs that need to be added.
        /// </summary>
        /// <param name="lpNames"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static List<EPDictPair> GetDependentEPDictPairs_User(List<string> lpNames, string userName)
        {
            // Same conversion as the assigned-user wrapper, so no rows or an empty or null list
            // both end in null.
            DataTable epTable = GetDependentEPsAdd_User(lpNames, userName);
            if (epTable != null && epTable.Rows.Count > 0)
            {
                string epName, dictName;
                List<EPDictPair> list = new List<EPDictPair>(epTable.Rows.Count);
                foreach (DataRow dr in epTable.Rows)
                {
                    epName = (dr["EPName"]).ToString();
                    dictName = (dr["DictName"]).ToString();
                    list.Add(new EPDictPair(epName, dictName));
                }
                return list;
            }
            return null;
        }

        /// <summary>
        /// Takes several LPs at once and adds a UserLP check, so any LP the user already holds
        /// contributes no EPs. For example, with lpNames {A, B} and the user already holding A,
        /// only B's missing EPs come back.
        /// </summary>
        public static DataTable GetDependentEPsAdd_User(List<string> lpNames, string userName)
        {
            // An empty list returns null without building or running any SQL.
            if (lpNames != null && lpNames.Count > 0)
            {
                // {1} is the text from ListToStringForSql, placed directly after IN. It therefore
                // has to form a complete parenthesised value list for the query to parse.
                string query = String.Format(
                    @"SELECT DISTINCT EP.EPName, Report.DictName 
                FROM LPLineParamEP 
                    INNER JOIN LPLine ON LPLineParamEP.IDLPLine = LPLine.IDLPLine 
                    INNER JOIN Report ON LPLineParamEP.IDReport = Report.IDReport 
                    INNER JOIN EP ON Report.IDReport = EP.IDReport 
                    INNER JOIN LP ON LPLine.LPName = LP.LPName 
                    LEFT OUTER JOIN OwnershipEP ON Report.IDReport = OwnershipEP.EPIDReport 
                    LEFT OUTER JOIN OwnershipLP ON LP.LPName = OwnershipLP.LPName
                WHERE (LP.LPName IN {1}) 
                    AND (OwnershipLP.UserName <> '{0}') AND (OwnershipEP.UserName <> '{0}') 
                    AND ((SELECT COUNT(*) AS lpCount FROM UserLP AS UserLP_1 WHERE (UserName = '{0}') AND (UserLP_1.LPName = LP.LPName)) = 0)
                    AND ((SELECT COUNT(*) AS epCount FROM UserEP AS UserEP_1 WHERE (UserName = '{0}') AND (EPIDReport = Report.IDReport)) = 0)",
                Common.EscapeValueForSqlQuotes(userName), Utils.ListToStringForSql(lpNames));
                using (TransactionReference tref = new TransactionReference())
                {
                    using (UserLPTableAdapter ta = AdapterManager.Create<UserLPTableAdapter>())
                    {
                        DataTable table = tref.ExecuteQuery(query, ta);
                        return table;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method compares the EPs that are present in assigned LP but not present
        /// in EPs database of a group... we call these dependent EPs that need to be added.
        /// </summary>
        /// <param name="lpName"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public static List<EPDictPair> GetDependentEPDictPairs_AssignedGroup(string lpName, string groupName)
        {
            // Mirrors the user wrapper but for a group; null from the query or zero rows gives
            // null.
            DataTable epTable = GetDependentEPsAdd_AssignedGroup(lpName, groupName);
            if (epTable != null && epTable.Rows.Count > 0)
            {
                string epName, dictName;
                List<EPDictPair> list = new List<EPDictPair>(epTable.Rows.Count);
                foreach (DataRow dr in epTable.Rows)
                {
                    epName = (dr["EPName"]).ToString();
                    dictName = (dr["DictName"]).ToString();
                    list.Add(new EPDictPair(epName, dictName));
                }
                return list;
            }
            return null;
        }

        /// <summary>
        /// The group variant checks only UsergroupEP membership for the group. It joins no
        /// ownership tables, so who owns the LP or EP does not affect the result.
        /// </summary>
        public static DataTable GetDependentEPsAdd_AssignedGroup(string lpName, string groupName)
        {
            if (lpName != null)
            {
                // {0} is the group name and {1} the LP name; the LP literal is Unicode (N'') as in
                // the user queries.
                string query = String.Format(
                @"SELECT DISTINCT EP.EPName, Report.DictName 
                FROM LPLineParamEP 
                    INNER JOIN LPLine ON LPLineParamEP.IDLPLine = LPLine.IDLPLine 
                    INNER JOIN Report ON LPLineParamEP.IDReport = Report.IDReport 
                    INNER JOIN EP ON Report.IDReport = EP.IDReport 
                    INNER JOIN LP ON LPLine.LPName = LP.LPName 
                WHERE (LP.LPName = N'{1}') 
                    AND ((SELECT COUNT(*) AS epCount FROM UsergroupEP AS UsergroupEP_1 WHERE (UsergroupName = '{0}') AND (EPIDReport = Report.IDReport)) = 0)",
                Common.EscapeValueForSqlQuotes(groupName), Common.EscapeValueForSqlQuotes(lpName));
                using (TransactionReference tref = new TransactionReference())
                {
                    // Uses UsergroupLPTableAdapter here, whereas the user queries pass
                    // UserLPTableAdapter; the SQL text alone decides which tables are read.
                    using (UsergroupLPTableAdapter ta = AdapterManager.Create<UsergroupLPTableAdapter>())
                    {
                        DataTable table = tref.ExecuteQuery(query, ta);
                        return table;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// This method compares the EPs that are present in uploaded LPs but not present
        /// in EPs database of a group... we call these dependent EPs that need to be added.
        /// </summary>
        /// <param name="lpNames"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public static List<EPDictPair> GetDependentEPDictPairs_Group(List<string> lpNames, string groupName)
        {
            // Same null-on-empty conversion as the other wrappers.
            DataTable epTable = GetDependentEPsAdd_Group(lpNames, groupName);
            if (epTable != null && epTable.Rows.Count > 0)
            {
                string epName, dictName;
                List<EPDictPair> list = new List<EPDictPair>(epTable.Rows.Count);
                foreach (DataRow dr in epTable.Rows)
                {
                    epName = (dr["EPName"]).ToString();
                    dictName = (dr["DictName"]).ToString();
                    list.Add(new EPDictPair(epName, dictName));
                }
                return list;
            }
            return null;
        }

        /// <summary>
        /// Drops any listed LP the group already has in UsergroupLP, and any EP the group already
        /// has in UsergroupEP. An EP is returned only if it comes from a new LP and is also new to
        /// the group.
        /// </summary>
        public static DataTable GetDependentEPsAdd_Group(List<string> lpNames, string groupName)
        {
            if (lpNames != null && lpNames.Count > 0)
            {
                string query = String.Format(
                @"SELECT DISTINCT EP.EPName, Report.DictName 
                FROM LPLineParamEP 
                    INNER JOIN LPLine ON LPLineParamEP.IDLPLine = LPLine.IDLPLine 
                    INNER JOIN Report ON LPLineParamEP.IDReport = Report.IDReport 
                    INNER JOIN EP ON Report.IDReport = EP.IDReport 
                    INNER JOIN LP ON LPLine.LPName = LP.LPName
                WHERE (LP.LPName IN {1}) 
                    AND ((SELECT COUNT(*) AS lpCount FROM UsergroupLP AS UsergroupLP_1 WHERE (UsergroupName = '{0}') AND (UsergroupLP_1.LPName = LP.LPName)) = 0)
                    AND ((SELECT COUNT(*) AS epCount FROM UsergroupEP AS UsergroupEP_1 WHERE (UsergroupName = '{0}') AND (EPIDReport = Report.IDReport)) = 0)",
                Common.EscapeValueForSqlQuotes(groupName), Utils.ListToStringForSql(lpNames));
                using (TransactionReference tref = new TransactionReference())
                {
                    using (UsergroupLPTableAdapter ta = AdapterManager.Create<UsergroupLPTableAdapter>())
                    {
                        DataTable table = tref.ExecuteQuery(query, ta);
                        return table;
                    }
                }
            }
            return null;
        }

        #endregion

        #region Users and groups having access to an LP

        /// <summary>
        /// A user reaches an LP either through a UserLP assignment or by being its owner in
        /// OwnershipLP. UNION merges both sources and removes duplicates, so a user who is both
        /// assigned and owner appears once.
        /// </summary>
        public static List<string> GetUsersHavingAccessToLP(string lpName)
        {
            if (lpName != null)
            {
                string query = String.Format(
                    @"SELECT UserName FROM UserLP WHERE LPName = '{0}' UNION SELECT UserName FROM OwnershipLP WHERE LPName = '{0}'",
                    Common.EscapeValueForSqlQuotes(lpName));
                using (TransactionReference tref = new TransactionReference())
                {
                    using (UserLPTableAdapter ta = AdapterManager.Create<UserLPTableAdapter>())
                    {
                        DataTable table = tref.ExecuteQuery(query, ta);
                        // Each row holds a single column, read by position, so the list order
                        // follows whatever order the database returns.
                        List<string> list = new List<string>(table.Rows.Count);
                        foreach (DataRow dr in table.Rows)
                        {
                            list.Add(dr[0].ToString());
                        }
                        return list;
                    }
                }
            }
            // Null is returned only for a null lpName; an LP nobody can reach gives an empty list,
            // unlike the pair wrappers above, which return null.
            return null;

        }

        /// <summary>
        /// Group access comes only from UsergroupLP rows; no ownership table is queried for groups.
        /// </summary>
        public static List<string> GetUsergroupsHavingAccessToLP(string lpName)
        {
            if (lpName != null)
            {
                string query = String.Format(
                    @"SELECT UsergroupName FROM UsergroupLP WHERE LPName = '{0}'",
                    Common.EscapeValueForSqlQuotes(lpName));
                using (TransactionReference tref = new TransactionReference())
                {
                    using (UserLPTableAdapter ta = AdapterManager.Create<UserLPTableAdapter>())
                    {
                        DataTable table = tref.ExecuteQuery(query, ta);
                        List<string> list = new List<string>(table.Rows.Count);
                        foreach (DataRow dr in table.Rows)
                        {
                            // Column 0 is UsergroupName, the only selected column.
                            list.Add(dr[0].ToString());
                        }
                        return list;
                    }
                }
            }
            // As with users, null here means no LP name was given, not that no group has access.
            return null;
        }
        #endregion
    }
}
