/*
 * Data holders for the outcome of an import of directory groups and users. Groups are split into
 * added and already present; users are split the same way, plus a map of error messages per user.
 */
using System.Collections.Generic;

namespace eXPorter2Logic
{
    public class ADImportResult
    {
        public ADGroupsImportResult groupsResult;
        public ADUsersImportResult usersResult;

        /// <summary>
        /// Success depends only on the user errors, and group results are not consulted.
        /// usersResult and its errorDict must be non-null or reading this property throws.
        /// </summary>
        public bool imported { get { return usersResult.errorDict.Count == 0; } }

        public ADImportResult(ADGroupsImportResult groupsResult, ADUsersImportResult usersResult)
        {
            this.groupsResult = groupsResult;
            this.usersResult = usersResult;
        }
    }

    public class ADGroupsImportResult
    {
        public List<ADGroup> adGroupsAdded;
        public List<ADGroup> adGroupsAlreadyPresent;

        public ADGroupsImportResult(List<ADGroup> adGroupsAdded, List<ADGroup> adGroupsAlreadyPresent)
        {
            this.adGroupsAdded = adGroupsAdded;
            this.adGroupsAlreadyPresent = adGroupsAlreadyPresent;
        }
    }

    public class ADUsersImportResult
    {
        public List<ADUser> adUsersAdded;
        public List<ADUser> adUsersAlreadyPresent;
        /// <summary>
        /// Keyed by ADUser, which does not override equality, so lookups match by reference.
        /// </summary>
        public Dictionary<ADUser, string> errorDict;

        public ADUsersImportResult(List<ADUser> adUsersAdded, List<ADUser> adUsersAlreadyPresent, Dictionary<ADUser, string> errorDict)
        {
            this.adUsersAdded = adUsersAdded;
            this.adUsersAlreadyPresent = adUsersAlreadyPresent;
            this.errorDict = errorDict;
        }
    }
}
