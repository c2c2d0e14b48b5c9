/*
 * Reads the UserRole table through a LINQ to SQL data context and works with each role's IsDefault
 * flag. GetList returns every row, or null when the configured connection string is empty.
 * GetDefaultRoles turns that list into one boolean per known role name. UpdateByRoleName sets
 * IsDefault on one named role and submits the change.
 */
using System;
using System.Linq;

using System.Collections.Generic;
using System.Transactions;
using eXPorter2Configuration;
using eXPorter2Logic.lp;
using eXPorter2Logic.relations;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo;

namespace eXPorter2Logic
{
    public class UserRoleClass
    {
        public static List<eXPorter2DataAccess.UserRole> GetList()
        {
            List<eXPorter2DataAccess.UserRole> result = null;
            string connectionString = eXPorter2Configuration.ConnectionStrings.GetExporter2ConnectionString();
            // An empty connection string skips the query and yields null, which GetDefaultRoles
            // treats as no defaults at all.
            if (string.Empty != connectionString)
            {
                ExporterDbDataContext context = new ExporterDbDataContext(connectionString);
                var table = context.UserRoles;
                var query =
                    from dbUserRole in table
                    select dbUserRole;

                if (query != null)
                {
                    result = query.ToList();
                }
            }
            return result;
        }

        public static void GetDefaultRoles(out bool isAdmin, 
            out bool isDesigner, 
            out bool isNonDesigner, 
            out bool isDashDesigner, 
            out bool isDashUser,
            out bool isDrillDesigner,
            out bool isDrillUser,
            out bool isKpiDesigner,
            out bool isKpiUser,
            out bool isProDesigner,
            out bool isProUser)
        {
            // All flags start false, so a null list or a role with no row leaves that role off.
            isAdmin = false;
            isDesigner = false;
            isNonDesigner = false;
            isDashDesigner = false;
            isDashUser = false;
            isDrillDesigner = false;
            isDrillUser = false;
            isKpiDesigner = false;
            isKpiUser = false;
            isProDesigner = false;
            isProUser = false;

            List<eXPorter2DataAccess.UserRole> list = GetList();
            if (list != null)
            {
                foreach (eXPorter2DataAccess.UserRole item in list)
                {
                    // Names must match exactly, including case; unknown names fall to default and
                    // are ignored. A role listed more than once is true if any of its rows is
                    // marked default.
                    switch (item.RoleName)
                    {
                        case "Administrator":
                            if (item.IsDefault) { isAdmin = true; }
                            break;
                        case "Designer":
                            if (item.IsDefault) { isDesigner = true; }
                            break;
                        case "NonDesigner":
                            if (item.IsDefault) { isNonDesigner = true; }
                            break;
                        case "DashDesigner":
                            if (item.IsDefault) { isDashDesigner = true; }
                            break;
                        case "DashUser":
                            if (item.IsDefault) { isDashUser = true; }
                            break;
                        case "DrillDesigner":
                            if (item.IsDefault) { isDrillDesigner = true; }
                            break;
                        case "DrillUser":
                            if (item.IsDefault) { isDrillUser = true; }
                            break;
                        case "KpiDesigner":
                            if (item.IsDefault) { isKpiDesigner = true; }
                            break;
                        case "KpiUser":
                            if (item.IsDefault) { isKpiUser = true; }
                            break;
                        case "ProDesigner":
                            if (item.IsDefault) { isProDesigner = true; }
                            break;
                        case "ProUser":
                            if (item.IsDefault) { isProUser = true; }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true after saving the flag, and false only when the connection string is empty.
        /// </summary>
        public static bool UpdateByRoleName(string roleName, bool isDefault)
        {
            bool result = false;
            string connectionString = ConnectionStrings.GetExporter2ConnectionString();
            if (string.Empty != connectionString)
            {
                ExporterDbDataContext context = new ExporterDbDataContext(connectionString);
                var table = context.UserRoles;
                var query =
                    from dbUserRole in table
                    where dbUserRole.RoleName == roleName
                    select dbUserRole;

                // Single throws when no role or more than one role has this name, so an unknown
                // roleName ends in an exception rather than a false result.
                var userRole = query.Single();
                if (userRole != null)
                {
                    userRole.IsDefault = isDefault;
                    context.SubmitChanges();
                    result = true;
                }
            }
            return result;
        }
    }
}
