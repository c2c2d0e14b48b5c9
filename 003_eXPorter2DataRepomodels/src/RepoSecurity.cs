/*
 * Looks up single security-managed objects by name or id, and builds filtered searches over those
 * objects and over the users and user groups that may hold rights to them, all through the Context
 * of the repository base. Each object kind follows the same path. A SearchAll method narrows the
 * object set with one Where per search term and returns a deferred query. The user and user-group
 * searches narrow a query, then either load it or hand it to a FilterSelection overload. That
 * overload resolves each row's checked state from the caller's per-row selections, then a
 * select-all flag, then the stored right, and keeps the rows whose state matches the requested
 * one.
 */
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataRepo;

namespace eXPorter2DataRepo.models
{
	public partial class RepoSecurity : RepoBase<biDataContext>
	{
        /// <summary>
        /// Both sides are lowered before comparing, so the name match ignores letter case.
        /// SingleOrDefault gives null when nothing matches and throws if more than one row matches,
        /// as do the lookups below.
        /// </summary>
        public Dictionary GetDict(string dictName)
        {
            return Context.Dictionaries.Where(d => d.DictName.ToLower() == dictName.ToLower()).SingleOrDefault();
        }

        /// <summary>
        /// Matches on the report id rather than on an EP key, and returns null when no EP has that
        /// IDReport.
        /// </summary>
        public EP GetEP(int idReport)
        {
            return Context.EPs.Where(e => e.IDReport == idReport).SingleOrDefault();
        }

        /// <summary>
        /// Uses the same case-insensitive name match as GetDict, applied to LPName.
        /// </summary>
        public LP GetLP(string lpName)
        {
            return Context.LPs.Where(d => d.LPName.ToLower() == lpName.ToLower()).SingleOrDefault();
        }

        /// <summary>
        /// Uses a case-insensitive match on DashboardName.
        /// </summary>
        public Dashboard GetDash(string dashName)
        {
            return Context.Dashboards.Where(d => d.DashboardName.ToLower() == dashName.ToLower()).SingleOrDefault();
        }

        /// <summary>
        /// The id lookups from here on compare keys exactly and return null for an id with no row.
        /// </summary>
        public Drilldown GetDrilldown(int idDrilldown)
        {
            return Context.Drilldowns.Where(d => d.IDDrilldown == idDrilldown).SingleOrDefault();
        }

        public DrilldownSet GetDrilldownSet(int idDrilldownSet)
        {
            return Context.DrilldownSets.Where(d => d.IDDrilldownSet == idDrilldownSet).SingleOrDefault();
        }

        public Kpi GetKpi(int idKpi)
        {
            return Context.Kpis.Where(d => d.KpiId == idKpi).SingleOrDefault();
        }

        public Scorecard GetScorecard(int idScorecard)
        {
            return Context.Scorecards.Where(d => d.ScorecardId == idScorecard).SingleOrDefault();
        }

        #region (Security Dictionary)

        /// <summary>
        /// Each name or owner term adds its own Where, so the terms combine with AND: names
        /// {"a","b"} keep only dictionaries whose name contains both. Null or empty arrays add no
        /// filter. The query is not run here, so the caller can still sort, page or count it.
        /// </summary>
        public IQueryable<Dictionary> SearchAllDicts(string[] arrName, string[] arrOwner)
        {
            IQueryable<Dictionary> context = Context.Dictionaries.AsQueryable();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    // Copying the loop variable gives each deferred lambda its own value. Under
                    // the foreach rules of C# before 5 the loop variable was shared, and every
                    // filter would have used the last term.
                    var name = strName;
                    context = context.Where(d => d.DictName.Contains(name));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (var strOwner in arrOwner)
                {
                    var owner = strOwner;
                    // The null check drops dictionaries without an owner once any owner term is
                    // given, and it keeps the UserName access from reaching through a missing
                    // owner.
                    context = context.Where(d => d.OwnershipDict != null && d.OwnershipDict.UserName.Contains(owner));
                }
            }

            return context;
        }

        /// <summary>
        /// This is the base set for every user search: only users whose Active flag is true are
        /// ever listed or checked. User groups get no such filter.
        /// </summary>
        private IQueryable<User> GetActiveUsers()
        {
            return Context.Users.Where(u => u.Active == true);
        }

        /// <summary>
        /// When searchChecked is null, the name and group filters run in the query and the result
        /// is returned as is. When it has a value, the filtered users are loaded and judged one by
        /// one in FilterSelectionDict.
        /// </summary>
        public List<User> SearchDictUsers(
            string dictName,
            string[] arrName, string[] arrUserGroup,
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            IQueryable<User> context = GetActiveUsers();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(u => u.UserName.Contains(name));
                }
            }

            if (arrUserGroup != null && arrUserGroup.Length > 0)
            {
                foreach (var strUserGroup in arrUserGroup)
                {
                    var userGroup = strUserGroup;
                    // Matches against the user's UsergroupName. With more than one group term, the
                    // group name has to contain every term.
                    context = context.Where(u => u.UsergroupName.Contains(userGroup));
                }
            }

            if (searchChecked != null)
            {
                // Overload resolution picks the User version of FilterSelectionDict from the
                // query's element type.
                return FilterSelectionDict(context, dictName, (bool)searchChecked, allSelected, rowSelectionInfo);
            }
            else
            {
                return context.ToList();
            }
        }

        /// <summary>
        /// Decides each user's checked state in order of precedence: an entry for the user name in
        /// rowSelectionInfo, then allSelected when it is set, then the right stored for the
        /// dictionary. Example with searchChecked true, allSelected false and rowSelectionInfo
        /// {"u1": true}: u1 maps to true and is kept, while u2 has no entry, takes false from
        /// allSelected and is dropped without HasRightToDict being called. rowSelectionInfo must
        /// not be null.
        /// </summary>
        private List<User> FilterSelectionDict(IQueryable<User> context,
            string dictName,
            bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            // The query runs once here, and the precedence checks below work on the loaded list.
            var userList = context.ToList();
            var foundUserList = new List<User>();

            foreach (var user in userList)
            {
                bool? rightGiven;

                // A row entry wins even over allSelected, so a row toggled after a select-all
                // keeps its own state.
                if (rowSelectionInfo.ContainsKey(user.UserName))
                {
                    rightGiven = rowSelectionInfo[user.UserName];
                }
                else if (allSelected != null)
                {
                    rightGiven = allSelected;
                }
                else
                {
                    rightGiven = user.HasRightToDict(dictName);
                }

                // Only rows whose resolved state equals the requested one are kept, so
                // searchChecked false lists the unchecked rows.
                if (rightGiven == searchChecked)
                {
                    foundUserList.Add(user);
                }
            }

            return foundUserList;
        }

        /// <summary>
        /// Mirrors SearchDictUsers for user groups, with only name terms and no active-state
        /// restriction on the base set.
        /// </summary>
        public List<Usergroup> SearchDictUsergroups(
            string dictName,
            string[] arrName, 
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            IQueryable<Usergroup> context = Context.Usergroups.AsQueryable();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(d => d.UsergroupName.Contains(name));
                }
            }

            if (searchChecked != null)
            {
                return FilterSelectionDict(context, dictName, (bool)searchChecked, allSelected, rowSelectionInfo);
            }
            else
            {
                return context.ToList();
            }
        }

        /// <summary>
        /// Uses the same precedence as the User overload, keyed on UsergroupName and falling back
        /// to the group's own HasRightToDict.
        /// </summary>
        private List<Usergroup> FilterSelectionDict(IQueryable<Usergroup> context,
            string dictName,
            bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            var usergroupList = context.ToList();
            var foundUsergroupList = new List<Usergroup>();

            foreach (var usergroup in usergroupList)
            {
                bool? rightGiven;

                if (rowSelectionInfo.ContainsKey(usergroup.UsergroupName))
                {
                    rightGiven = rowSelectionInfo[usergroup.UsergroupName];
                }
                else if (allSelected != null)
                {
                    rightGiven = allSelected;
                }
                else
                {
                    rightGiven = usergroup.HasRightToDict(dictName);
                }

                if (rightGiven == searchChecked)
                {
                    foundUsergroupList.Add(usergroup);
                }
            }

            return foundUsergroupList;
        }

        #endregion

        #region (Security EP)

        /// <summary>
        /// Besides the name terms, dictionary and owner terms filter through each EP's Report,
        /// reading DictName and OwnershipEP there. All terms combine with AND.
        /// </summary>
        public IQueryable<EP> SearchAllEPs(string[] arrName, string[] arrDict, string[] arrOwner)
        {
            IQueryable<EP> context = Context.EPs.AsQueryable();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(e => e.EPName.Contains(name));
                }
            }

            if (arrDict != null && arrDict.Length > 0)
            {
                foreach (var strDict in arrDict)
                {
                    var dict = strDict;
                    context = context.Where(e => e.Report.DictName.Contains(dict));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (var strOwner in arrOwner)
                {
                    var owner = strOwner;
                    // EPs whose report has no owner drop out once an owner term is given.
                    context = context.Where(e => e.Report.OwnershipEP != null && e.Report.OwnershipEP.UserName.Contains(owner));
                }
            }

            return context;
        }

        /// <summary>
        /// Works like SearchDictUsers, but the right is identified by the report id and checked
        /// through HasRightToEP.
        /// </summary>
        public List<User> SearchEPUsers(
            int idReport, 
            string[] arrName, string[] arrUserGroup,
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            IQueryable<User> context = GetActiveUsers();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(u => u.UserName.Contains(name));
                }
            }

            if (arrUserGroup != null && arrUserGroup.Length > 0)
            {
                foreach (var strUserGroup in arrUserGroup)
                {
                    var userGroup = strUserGroup;
                    context = context.Where(u => u.UsergroupName.Contains(userGroup));
                }
            }

            if (searchChecked != null)
            {
                return FilterSelectionEP(context, idReport, (bool)searchChecked, allSelected, rowSelectionInfo);
            }
            else
            {
                return context.ToList();
            }
        }

        /// <summary>
        /// Selection precedence is the same as in FilterSelectionDict. Only the stored-right
        /// fallback differs: it asks each user about idReport.
        /// </summary>
        private List<User> FilterSelectionEP(
            IQueryable<User> context,
            int idReport,
            bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            var userList = context.ToList();
            var foundUserList = new List<User>();

            foreach (var user in userList)
            {
                bool? rightGiven;

                if (rowSelectionInfo.ContainsKey(user.UserName))
                {
                    rightGiven = rowSelectionInfo[user.UserName];
                }
                else if (allSelected != null)
                {
                    rightGiven = allSelected;
                }
                else
                {
                    rightGiven = user.HasRightToEP(idReport);
                }

                if (rightGiven == searchChecked)
                {
                    foundUserList.Add(user);
                }
            }

            return foundUserList;
        }

        /// <summary>
        /// User-group counterpart of SearchEPUsers. The Usergroup overload of FilterSelectionEP is
        /// chosen from the query type.
        /// </summary>
        public List<Usergroup> SearchEPUsergroups(
            int idReport, 
            string[] arrName, 
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            IQueryable<Usergroup> context = Context.Usergroups.AsQueryable();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(d => d.UsergroupName.Contains(name));
                }
            }

            if (searchChecked != null)
            {
                return FilterSelectionEP(context, idReport, (bool)searchChecked, allSelected, rowSelectionInfo);
            }
            else
            {
                return context.ToList();
            }
        }

        /// <summary>
        /// Resolves each group by its row entry, then allSelected, then HasRightToEP(idReport), and
        /// keeps the groups whose state matches searchChecked.
        /// </summary>
        private List<Usergroup> FilterSelectionEP(IQueryable<Usergroup> context,
            int idReport,
            bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            var usergroupList = context.ToList();
            var foundUsergroupList = new List<Usergroup>();

            foreach (var usergroup in usergroupList)
            {
                bool? rightGiven;

                if (rowSelectionInfo.ContainsKey(usergroup.UsergroupName))
                {
                    rightGiven = rowSelectionInfo[usergroup.UsergroupName];
                }
                else if (allSelected != null)
                {
                    rightGiven = allSelected;
                }
                else
                {
                    rightGiven = usergroup.HasRightToEP(idReport);
                }

                if (rightGiven == searchChecked)
                {
                    foundUsergroupList.Add(usergroup);
                }
            }

            return foundUsergroupList;
        }

        #endregion

        #region (Security LP)

        /// <summary>
        /// System LPs are removed before any term is applied, so they never appear in this search
        /// whatever the terms are.
        /// </summary>
        public IQueryable<LP> SearchAllLPs(string[] arrName, string[] arrOwner)
        {
            IQueryable<LP> context = Context.LPs.AsQueryable();

            context = context.Where(d => d.IsSystemLP == false);

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(d => d.LPName.Contains(name));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (var strOwner in arrOwner)
                {
                    var owner = strOwner;
                    // As with dictionaries, LPs with no owner drop out once an owner term is
                    // given.
                    context = context.Where(d => d.OwnershipLP != null && d.OwnershipLP.UserName.Contains(owner));
                }
            }

            return context;
        }

        /// <summary>
        /// Follows the same flow as SearchDictUsers, with rights checked by LP name in
        /// FilterSelectionLP.
        /// </summary>
        public List<User> SearchLPUsers(
            string lpName, 
            string[] arrName, string[] arrUserGroup,
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            IQueryable<User> context = GetActiveUsers();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(u => u.UserName.Contains(name));
                }
            }

            if (arrUserGroup != null && arrUserGroup.Length > 0)
            {
                foreach (var strUserGroup in arrUserGroup)
                {
                    var userGroup = strUserGroup;
                    context = context.Where(u => u.UsergroupName.Contains(userGroup));
                }
            }

            if (searchChecked != null)
            {
                return FilterSelectionLP(context, lpName, (bool)searchChecked, allSelected, rowSelectionInfo);
            }
            else
            {
                return context.ToList();
            }
        }

        /// <summary>
        /// Uses the precedence of the other selection filters. HasRightToLP is asked only for users
        /// with no row entry while allSelected is null.
        /// </summary>
        private List<User> FilterSelectionLP(
            IQueryable<User> context,
            string lpName,
            bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            var userList = context.ToList();
            var foundUserList = new List<User>();

            foreach (var user in userList)
            {
                bool? rightGiven;

                if (rowSelectionInfo.ContainsKey(user.UserName))
                {
                    rightGiven = rowSelectionInfo[user.UserName];
                }
                else if (allSelected != null)
                {
                    rightGiven = allSelected;
                }
                else
                {
                    rightGiven = user.HasRightToLP(lpName);
                }

                if (rightGiven == searchChecked)
                {
                    foundUserList.Add(user);
                }
            }

            return foundUserList;
        }

        public List<Usergroup> SearchLPUsergroups(
            string lpName, 
            string[] arrName, 
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            IQueryable<Usergroup> context = Context.Usergroups.AsQueryable();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(d => d.UsergroupName.Contains(name));
                }
            }

            if (searchChecked != null)
            {
                return FilterSelectionLP(context, lpName, (bool)searchChecked, allSelected, rowSelectionInfo);
            }
            else
            {
                return context.ToList();
            }
        }

        /// <summary>
        /// Group version of the LP filter. It falls back to HasRightToLP(lpName) only when neither
        /// a row entry nor allSelected decides.
        /// </summary>
        private List<Usergroup> FilterSelectionLP(IQueryable<Usergroup> context,
            string lpName,
            bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            var usergroupList = context.ToList();
            var foundUsergroupList = new List<Usergroup>();

            foreach (var usergroup in usergroupList)
            {
                bool? rightGiven;

                if (rowSelectionInfo.ContainsKey(usergroup.UsergroupName))
                {
                    rightGiven = rowSelectionInfo[usergroup.UsergroupName];
                }
                else if (allSelected != null)
                {
                    rightGiven = allSelected;
                }
                else
                {
                    rightGiven = usergroup.HasRightToLP(lpName);
                }

                if (rightGiven == searchChecked)
                {
                    foundUsergroupList.Add(usergroup);
                }
            }

            return foundUsergroupList;
        }

        #endregion

        #region (Security Dashboard 01/04/2013)

        /// <summary>
        /// Name terms narrow on DashboardName and owner terms on OwnershipDashboard, each term
        /// adding its own AND condition to the deferred query. Dashboards without an owner drop out
        /// once an owner term is given.
        /// </summary>
        public IQueryable<Dashboard> SearchAllDashes(string[] arrName, string[] arrOwner)
        {
            IQueryable<Dashboard> context = Context.Dashboards.AsQueryable();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(d => d.DashboardName.Contains(name));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (var strOwner in arrOwner)
                {
                    var owner = strOwner;
                    context = context.Where(d => d.OwnershipDashboard != null && d.OwnershipDashboard.UserName.Contains(owner));
                }
            }

            return context;
        }

        /// <summary>
        /// Follows the same flow as SearchDictUsers, with the selection checked through
        /// FilterSelectionDash by dashboard name.
        /// </summary>
        public List<User> SearchDashUsers(
            string dashName,
            string[] arrName, string[] arrUserGroup,
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            IQueryable<User> context = GetActiveUsers();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (var strName in arrName)
                {
                    var name = strName;
                    context = context.Where(u => u.UserName.Contains(name));
                }
            }

            if (arrUserGroup != null && arrUserGroup.Length > 0)
            {
                foreach (var strUserGroup in arrUserGroup)
                {
                    var userGroup = strUserGroup;
                    context = context.Where(u => u.UsergroupName.Contains(userGroup));
                }
            }

            if (searchChecked != null)
            {
                return FilterSelectionDash(context, dashName, (bool)searchChecked, allSelected, rowSelectionInfo);
            }
            else
            {
                return context.ToList();
            }
        }

        /// <summary>
        /// Resolves each active user's state by row entry, then allSelected, then
        /// HasRightToDash(dashName), and keeps users whose state equals searchChecked. Example:
        /// with searchChecked false, allSelected null and no entries, a user holding the right is
        /// dropped and one without it is listed.
        /// </summary>
        private List<User> FilterSelectionDash(IQueryable<User> context,
            string dashName,
            bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            var userList = context.ToList();
            var foundUserList = new List<User>();

            foreach (var user in userList)
            {
                bool? rightGiven;

                if (rowSelectionInfo.ContainsKey(user.UserName))
                {
                    rightGiven = rowSelectionInfo[user.UserName];
                }
                else if (allSelected != null)
                {
                    rightGiven = allSelected;
                }
                else
                {
                    rightGiven = user.HasRightToDash(dashName);
                }

                if (rightGiven == searchChecked)
                {
                    foundUserList.Add(user);
                }
            }

            return foundUserList;
        }

        #endregion
	}
}
