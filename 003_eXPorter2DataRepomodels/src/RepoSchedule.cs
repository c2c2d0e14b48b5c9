/*
 * Builds deferred LINQ queries over the inherited dataContext that find the schedule instances a
 * user may see and shape them into view rows. Access is resolved first: LP names come from LPs the
 * user owns, direct user links and usergroup links, optionally narrowed to one name, and are then
 * mapped to schedule IDs. Those IDs filter schedule instances, which are date-filtered, sorted and
 * projected. Nothing runs here; the caller's enumeration executes the combined query.
 */
using System;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2DataRepo.models
{
    public class RepoSchedule : RepoBase<biDataContext>
    {
        public Schedule GetSchedule(int idSchedule)
        {
            // SingleOrDefault yields null when no schedule has this ID and throws if more than one
            // does.
            return dataContext.Schedules.Where(s => s.IDSchedule == idSchedule).SingleOrDefault();
        }

        /// <summary>
        /// Returns the IDs of schedules attached to every LP the user can reach, limited to lpName
        /// when one is given.
        /// </summary>
        public IQueryable<int> GetIDSchedules(string currentUserName, string lpName)
        {
            IQueryable<string> lpNames = GetLPNames(currentUserName, lpName);
            
            IQueryable<int> idSchedules = GetIDSchedulesByLPName(lpNames);

            return idSchedules;
        }

        public IQueryable<ScheduleInstView> SearchSchedules(string currentUserName, string lpName, 
            DateTime? startDate, DateTime? endDate, string sidx, string sord)
        {
            IQueryable<ScheduleInst> scheduleInstances;

            IQueryable<int> idSchedules = GetIDSchedules(currentUserName, lpName);

            // Keeps only instances whose schedule ID appears in the user's accessible ID query.
            scheduleInstances = dataContext.ScheduleInsts.Where(si => idSchedules.Any(i => i == si.IDSchedule));
            
            if (startDate != null)
            {
                // The start bound is inclusive and the end bound below is exclusive, so
                // back-to-back ranges never count an instance twice.
                scheduleInstances = scheduleInstances.Where(si => si.DateTime >= startDate.Value);
            }
            
            if (endDate != null)
            {
                scheduleInstances = scheduleInstances.Where(si => si.DateTime < endDate.Value);
            }

            // Any other sidx leaves the order unspecified, and any sord other than "asc", null
            // included, sorts descending.
            if (sidx == "dateTime")
            {
                if (sord == "asc")
                {
                    scheduleInstances = scheduleInstances.OrderBy(si => si.DateTime);
                }
                else
                {
                    scheduleInstances = scheduleInstances.OrderByDescending(si => si.DateTime);
                }
            }
            else if (sidx == "lpName")
            {
                if (sord == "asc")
                {
                    scheduleInstances = scheduleInstances.OrderBy(si => si.Schedule.LPName);
                }
                else
                {
                    scheduleInstances = scheduleInstances.OrderByDescending(si => si.Schedule.LPName);
                }
            }
            else if (sidx == "username")
            {
                if (sord == "asc")
                {
                    scheduleInstances = scheduleInstances.OrderBy(si => si.Schedule.UserName);
                }
                else
                {
                    scheduleInstances = scheduleInstances.OrderByDescending(si => si.Schedule.UserName);
                }
            }

            // Captured once so every row is judged against the same instant.
            DateTime now = DateTime.Now;

            // Disabled wins over everything; with no result, a time at or after now is pending and
            // an earlier one expired; with a result, Successful picks success or failure.
            // successful stays null until a result exists.
            IQueryable<ScheduleInstView> result = scheduleInstances.Select(q => new ScheduleInstView
            {
                dateTime = q.DateTime,
                enabled = q.Enabled,
                idScheduleInst = q.IDScheduleInst,
                lpName = q.Schedule.LPName,
                status = !q.Enabled ? EScheduleInstStatus.disabled :
                   (q.ScheduleInstResult == null && q.DateTime >= now ? EScheduleInstStatus.pending :
                   (q.ScheduleInstResult == null && q.DateTime < now ? EScheduleInstStatus.expired :
                   (q.ScheduleInstResult.Successful ? EScheduleInstStatus.success : EScheduleInstStatus.failure))),
                successful = q.ScheduleInstResult != null ? q.ScheduleInstResult.Successful : (bool?)null,
                username = q.Schedule.UserName
            });

            return (result);
        }

        private IQueryable<string> GetLPNames(string userName, string lpName)
        {
            IQueryable<string> lpNames;

            lpNames = GetLPNamesByUser(userName);

            if (!string.IsNullOrEmpty(lpName))
            {
                // Both sides are lowercased, so the match ignores case; a null or empty lpName
                // keeps every accessible name.
                lpNames = lpNames.Where(lp => lp.ToLower() == lpName.ToLower());
            }

            return (lpNames);
        }

        private IQueryable<string> GetLPNamesByUser(string userName)
        {
            IQueryable<string> lpNames;            

            // LPs with no OwnershipLP are skipped before the owner's name is compared.
            IQueryable<string> lpsOwner = dataContext.LPs.Where(lp => lp.OwnershipLP != null && (lp.OwnershipLP.UserName == userName)).Select(lp => lp.LPName);
            IQueryable<string> lpsUser = dataContext.UserLPs.Where(userLP => userLP.UserName == userName).Select(userLP => userLP.LPName);
            // Expands each usergroup-LP link into one pair per group member and keeps the pairs
            // for this user.
            IQueryable<string> lprUsergroup1 = dataContext.UsergroupLPs.SelectMany(groupLP => groupLP.Usergroup.Users, (groupLP, user) => new { groupLP = groupLP, user = user }).Where(groupUser => groupUser.user.UserName == userName).Select(groupUser => groupUser.groupLP.LPName);
            // An LP reachable through several routes is listed once.
            lpNames = lpsOwner.Union(lpsUser).Union(lprUsergroup1).Distinct();            

            return lpNames;
        }

        private IQueryable<int> GetIDSchedulesByLPName(IQueryable<string> lpNames)
        {
            IQueryable<int> idSchedules;

            var lpSchedules = dataContext.LPs.SelectMany(lp => lp.Schedules, (lp, s) => new { lp = lp, s = s });
            // Pairs each LP with each of its schedules and keeps the pairs whose LP name is in the
            // list.
            idSchedules = lpSchedules.Where(lpSchedule => lpNames.Any(i => i == lpSchedule.lp.LPName)).Select(lpSchedule => lpSchedule.s.IDSchedule);
            
            return idSchedules;
        }
    }
}
