/*
 * Holds result objects that pair a domain and user name with what is missing for that user: one
 * carries an EUserRolesMissing value, the other a list of missing database role names. Setters are
 * private, so values are fixed at construction.
 */
using System;
using System.Collections.Generic;
using eXPorter2Utils;

namespace eXPorter2Logic
{
    #region ActiveDirectory classes

    public class DBUserRolesResult
    {
        public EUserRolesMissing userRolesMissing { get; private set; }
        public String domain { get; private set; }
        public String username { get; private set; }

        public DBUserRolesResult(EUserRolesMissing userRolesMissing, String domain, String username)
        {
            this.userRolesMissing = userRolesMissing;
            this.domain = domain;
            this.username = username;
        }
        /// <summary>
        /// Default result: nothing reported missing and no user identified.
        /// </summary>
        public DBUserRolesResult()
        {
            this.userRolesMissing = EUserRolesMissing.none;
            this.domain = null;
            this.username = null;
        }
    }
    public class DBMissingRoles
    {
        public List<String> missingDBRoles { get; private set; }
        public String domain { get; private set; }
        public String username { get; private set; }

        public DBMissingRoles(List<String> missingDBRoles, String domain, String username)
        {
            this.missingDBRoles = missingDBRoles;
            this.domain = domain;
            this.username = username;
        }
        /// <summary>
        /// This constructor leaves missingDBRoles null, so callers must check it before iterating.
        /// </summary>
        public DBMissingRoles()
        {
            this.missingDBRoles = null;
            this.domain = null;
            this.username = null;
        }
    }

    #endregion ActiveDirectory classes

}
