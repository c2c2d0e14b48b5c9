using System.Collections.Generic;
using eXPorter2DataSets;

namespace eXPorter2Logic
{
    /// <summary>
    /// The active accounts counted by LicenseManager.GatherExistingUsers.
    /// </summary>
    public class UserRoleStat
    {
        public List<SingleUserRoles> accounts;

        public UserRoleStat(List<SingleUserRoles> accounts)
        {
            this.accounts = accounts;
        }
    }

    /// <summary>
    /// One account's name and whether it holds any designer role and any user role.
    /// </summary>
    public class SingleUserRoles
    {
        public struct Roles
        {
            public bool isSet;
        }

        public string username;
        public Roles designerRoles;
        public Roles userRoles;

        public SingleUserRoles(ds1.UserRow userRow)
        {
            username = userRow.UserName;
            designerRoles.isSet = userRow.IsDesigner || userRow.IsDashDesigner || userRow.IsDrillDesigner || userRow.IsKpiDesigner || userRow.IsProDesigner;
            userRoles.isSet = userRow.IsNonDesigner || userRow.IsDashUser || userRow.IsDrillUser || userRow.IsKpiUser || userRow.IsProUser;
        }
    }
}
