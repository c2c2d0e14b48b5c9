/*
 * Carries the outcome of a database check or install back to callers. Each constructor takes one
 * kind of outcome and fills the fields it is not given with new empty role objects, so callers can
 * read dbResult and dbMissingRoles without null checks. CDatabaseCheckResult sets databaseState
 * from the kind of outcome: role data means Missing, a message means Error. InstallDBResult
 * instead signals failure through a null dbVersion and a set errorMsg.
 */
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2Common;

namespace eXPorter2Logic
{
    public class CDatabaseCheckResult
    {
        public EDatabaseState databaseState;
        public DBUserRolesResult dbResult;
        public DBMissingRoles dbMissingRoles;
        public string errorMsg;

        /// <summary>
        /// Used when only a state is known; errorMsg stays null.
        /// </summary>
        public CDatabaseCheckResult(EDatabaseState databaseState)
        {
            this.dbResult = new DBUserRolesResult();
            this.databaseState = databaseState;
            dbMissingRoles = new DBMissingRoles();
        }
        /// <summary>
        /// Supplying user-role results always marks the database as Missing.
        /// </summary>
        public CDatabaseCheckResult(DBUserRolesResult dbResult)
        {
            this.dbResult = dbResult;
            databaseState = EDatabaseState.Missing;
            dbMissingRoles = new DBMissingRoles();
        }

        /// <summary>
        /// Supplying missing roles also marks the database as Missing, with an empty user-role
        /// result.
        /// </summary>
        public CDatabaseCheckResult(DBMissingRoles dbMissingRoles)
        {
            this.dbResult = new DBUserRolesResult();
            databaseState = EDatabaseState.Missing;
            this.dbMissingRoles = dbMissingRoles;
        }

        /// <summary>
        /// This is the only constructor that sets errorMsg, and the state is always Error.
        /// </summary>
        public CDatabaseCheckResult(string errorMsg)
        {
            this.dbResult = new DBUserRolesResult();
            databaseState = EDatabaseState.Error;
            dbMissingRoles = new DBMissingRoles();
            this.errorMsg = errorMsg;
        }
    }

    public class InstallDBResult
    {
        public string dbVersion;
        public string errorMsg;
        public DBUserRolesResult dbResult;
        public DBMissingRoles dbMissingRoles;

        /// <summary>
        /// Every public path runs through here, so both role objects are non-null unless a caller
        /// passes null itself.
        /// </summary>
        private InstallDBResult(string dbVersion, string errorMsg, DBUserRolesResult dbResult, DBMissingRoles dbMissingRoles)
        {
            this.dbVersion = dbVersion;
            this.errorMsg = errorMsg;
            this.dbResult = dbResult;
            this.dbMissingRoles = dbMissingRoles;
        }

        public InstallDBResult(string dbVersion, DBUserRolesResult dbResult):
            this(dbVersion, null, dbResult, new DBMissingRoles())
        {
        }

        public InstallDBResult(string dbVersion, DBMissingRoles dbMissingRoles):
            this(dbVersion, null, new DBUserRolesResult(), dbMissingRoles)
        {
        }

        /// <summary>
        /// An error result has a null dbVersion and empty role objects.
        /// </summary>
        public static InstallDBResult CreateForError(string errorMsg)
        {
            return new InstallDBResult(null, errorMsg, new DBUserRolesResult(), new DBMissingRoles());
        }
    }
}
