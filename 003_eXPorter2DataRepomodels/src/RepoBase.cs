/*
 * Generic base for LINQ to SQL repositories. The parameterless constructor builds a new T through
 * reflection from the configured connection string. The copy constructor reuses another
 * repository's context, so several repositories can work in one unit of work. Save, Refresh and
 * GetSql all act on that context.
 */
using System.Collections;
using System.Data.Linq;
using System.Linq;
using System.Reflection;

namespace eXPorter2DataRepo.models {
    public class RepoBase<T> where T : DataContext {
        /// <summary>
        /// DataContext.CommandTimeout is measured in seconds, so each query may run up to ten
        /// minutes.
        /// </summary>
        public static readonly int commandTimeout = 600;

        protected T dataContext;

        // The repositories name their context in several ways; each of these is dataContext.
        protected T db { get { return dataContext; } }
        protected T Context { get { return dataContext; } }
        protected T dbContext { get { return dataContext; } }
        protected T biDBContext { get { return dataContext; } }
        protected T biData { get { return dataContext; } }
        protected T dc { get { return dataContext; } }

        public RepoBase() {
            System.Type t = typeof(T);
            // T must have a public constructor that takes a single string; without one,
            // constructor is null and the Invoke below fails.
            ConstructorInfo constructor = t.GetConstructor(new[] {typeof (string)});
            string connectionString = eXPorter2Configuration.ConnectionStrings.GetExporter2ConnectionString();

            dataContext = constructor.Invoke(new object[] { connectionString }) as T;
            dataContext.CommandTimeout = commandTimeout;
        }

        /// <summary>
        /// Both repositories hold the same context, so a Save on either submits the pending changes
        /// of both.
        /// </summary>
        public RepoBase(RepoBase<T> repoBase) {
            dataContext = repoBase.dataContext;
        }

        public void Save() {
            dataContext.SubmitChanges();
        }

        /// <summary>
        /// OverwriteCurrentValues replaces the object's in-memory values with the database values,
        /// which discards unsaved edits to it.
        /// </summary>
        public void Refresh(object obj) {
            dataContext.Refresh(RefreshMode.OverwriteCurrentValues, obj);
        }

        public void RefreshCollection(IEnumerable entities) {
            dataContext.Refresh(RefreshMode.OverwriteCurrentValues, entities);
        }

        public string GetSql(IQueryable query) {
            return dataContext.GetCommand(query).CommandText;
        }
    }
}
