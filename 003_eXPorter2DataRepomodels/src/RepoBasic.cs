using System.Collections.Generic;
using System.Linq;

using System.Linq.Expressions;
using System.Data.Linq;
using eXPorter2Common;

namespace eXPorter2DataRepo.models
{
    ///
    ///
    ///         READ THIS
    ///
    ///
    /// For now (6/11/2015), RepoBasic contains essentially all "one-liner" queries.
    /// The idea is to gather every simple query to MMS in this unique place so that changes to the
    /// database schema can be handled here.
    ///
    /// Then everything that deals with more business logic should go elsewhere, depending on what they are about.
    /// 
    public class RepoBasic : RepoBase<biDataContext>
    {
        public RepoBasic() { }
        public RepoBasic(RepoBase<biDataContext> baseRepo) : base(baseRepo) { }

        // dbContext to work with. Is setup in base class constructor
        public biDataContext db { get { return this.dbContext; } }

        #region EP

        public EP GetEP(int idReport)
        {
            // SingleOrDefault returns null when no EP has this report and throws if more than one
            // does.
            var ep = (from e in db.EPs where e.IDReport == idReport select e).SingleOrDefault();
            return ep;
        }

        public EP GetEP(string epName, string dictName)
        {
            // Filters on both the EP name and the report's DictName. Returns null when none match
            // and throws if two do.
            var ep = (from e in this.db.EPs where e.EPName == epName && e.Report.DictName == dictName select e).SingleOrDefault();
            return ep;
        }

        #endregion

        #region LP

        // get a llp which name is the same as the one given in parameter
        public LP GetLP(string lpName)
        {
            var lp = (from l in this.db.LPs where l.LPName == lpName select l).SingleOrDefault();
            return lp;
        }

        #endregion

        #region Usergroup

        public List<Usergroup> GetUsergroups()
        {
            return this.db.Usergroups.ToList();
        }

        // add a usergroup but does not save the changes
        public void AddUsergroup(Usergroup usergroup)
        {
            // Only queued. The insert happens when SubmitChanges is called on the context.
            this.db.Usergroups.InsertOnSubmit(usergroup);
        }

        #endregion

        #region user

        public List<User> GetAllUsers()
        {
            return (from u in db.Users select u).ToList();
        }

        // get a user based on its primary key since its required to be unique
        public User GetUser(string username)
        {
            IQueryable<User> queryUserById = db.Users.AsQueryable<User>().Where(u => u.UserName == username);
            // The comparison is translated to SQL, so case sensitivity follows the database
            // collation. Returns null if no user matches.
            return queryUserById.SingleOrDefault<User>();
        }
        #endregion

        #region startup task
        public List<StartupTask> GetStartupTasksNotCompleted()
        {
            // Each call queries again and materialises all pending tasks into a new list.
            return (from t in db.StartupTasks where !t.Completed select t).ToList();
        }

        #endregion

    }
}
