using eXPorter2DataAccess;
using eXPorter2DataSets;

namespace eXPorter2Logic
{
    /// <summary>
    /// Authorisation check against the configured user groups.
    /// </summary>
    public class ActiveDirectoryUser
    {
        /// <summary>
        /// Checks if the user is authorized to use the Exporter.
        /// </summary>
        /// <param name="login">the user's login.</param>
        /// <param name="memberOf">the groups the user belongs to.</param>
        /// <returns>true if the user belongs to an authorized group, false otherwise.</returns>
        public static bool IsUserInRoleAuthorizedToAccesExporter(string login, string memberOf)
        {
            bool retVal = false;

            // A null or empty group list never grants access, and the group table is not read
            // then.
            if ((memberOf != null) && (string.Empty != memberOf))
            {
                ds1.UsergroupDataTable usergroupTable = CManagerUsers.GetUsergroups();
                foreach (ds1.UsergroupRow currenUGRow in usergroupTable)
                {
                    // A group name must equal a whole value of the group path (the text after '='
                    // up to the next ','), so a name inside a longer group name does not match.
                    if (!string.IsNullOrEmpty(System.Convert.ToString(currenUGRow["UsergroupName"]))
                        && System.Array.Exists(memberOf.Split(','), part => part.Substring(part.IndexOf('=') + 1) == currenUGRow["UsergroupName"].ToString()))
                    {
                        retVal = true;
                        break;
                    }
                }
            }

            return retVal;
        }
    }
}
