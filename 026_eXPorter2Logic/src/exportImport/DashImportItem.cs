using eXPorter2Logic.variables;
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Configuration;

namespace eXPorter2Logic.exportImport 
{
    /// <summary>
    /// Settings for import of a single dashboard.
    /// </summary>
    public class DashImportItem
    {
        public string newDashName;
        public eXPorter2Common.MyError error;

        public XDADash_Import xdaDashImport;

        /// <summary>
        /// If this is set the dash will be imported. Null means this item was not selected for import by the user.
        /// </summary>
        public EDashboardImportAction? action = null;

        public bool selectedForImport = true;


        public DashImportItem(XDADash_Import xdaDashImport)
        {
            this.xdaDashImport = xdaDashImport;
            newDashName = xdaDashImport.dashboardName;
        }



        // --- for printing info


        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {

            // action.Value throws InvalidOperationException when action is null, so call this only
            // for items that have an action.
            string msg = String.Format("Original dashboard name: '{0}', local dashboard name: '{1}', original owner: '{2}', local owner: '{3}', action: {4}",
                xdaDashImport.dashboardName, this.newDashName, xdaDashImport.owner, GetOwnerMappedToLocaluser(userMapSettings), 
                (action.Value == EDashboardImportAction.create ? "create" : "replace"));

            if (xdaDashImport.xUserAccessRights != null && xdaDashImport.xUserAccessRights.Count > 0)
            {
                // Users that map to the same local user are listed once; users with no mapping or
                // mapped to null are left out.
                DistinctListOfString usersWithRights = new DistinctListOfString();

                foreach (XUserAccessRight_Import uRight in xdaDashImport.xUserAccessRights)
                {
                    string uNameInLower = uRight.userName.ToLower();
                    string localUserName;
                    // Map keys are lowercase, so the import name is lowercased before lookup.
                    if (userMapSettings.userMap.TryGetValue(uNameInLower, out localUserName))
                    {
                        if (localUserName != null)
                        {
                            usersWithRights.Add(localUserName);
                        }
                    }
                }

                if (usersWithRights.list.Count > 0)
                {
                    msg += "; Users with rights: ";

                    msg += eXPorter2Utils.Utils.ListToStringForDisplay(usersWithRights.list);
                }
            }

            if (xdaDashImport.xUserGroupAccessRights != null && xdaDashImport.xUserGroupAccessRights.Count > 0)
            {
                DistinctListOfString userGroupsWithRights = new DistinctListOfString();

                foreach (XUserGroupAccessRight_Import ugRight in xdaDashImport.xUserGroupAccessRights)
                {
                    string ugNameInLower = ugRight.usergroupName.ToLower();
                    string localUG;
                    if (userMapSettings.usergroupMap.TryGetValue(ugNameInLower, out localUG))
                    {
                        if (localUG != null)
                        {
                            userGroupsWithRights.Add(localUG);
                        }
                    }
                }

                if (userGroupsWithRights.list.Count > 0)
                {
                    msg += "; Usergroups with rights: ";

                    msg += eXPorter2Utils.Utils.ListToStringForDisplay(userGroupsWithRights.list);
                }
            }

            log.AddMessage(msg);
        }

        /// <summary>
        /// Interprets 'this.owner' as user name is system a current user is a fallback.
        /// </summary>
        /// <returns></returns>
        public string GetOwnerMappedToLocaluser(UserMapSettings userMapSettings)
        {
            if (xdaDashImport.owner != null)
            {
                string oNameInLower = xdaDashImport.owner.ToLower();
                string localOwner;
                if (userMapSettings.userMap.TryGetValue(oNameInLower, out localOwner))
                {
                    if (localOwner != null)
                    {
                        return localOwner;
                    }
                }
            }

            // Falls back to the current user when the owner is null, unmapped, or mapped to null.
            return Current.user.UserName;
        }
        

        /// <summary>
        /// Takes 'this.owner' and interprets it as a user name. Then pass the user name through 'userMapSettings'.
        /// If 'userMapSettings' does not have mapping for the user name then the user name is used.
        /// If 'this.owner' is null the current user is used.
        /// </summary>
        public string GetNewOwner(UserMapSettings userMapSettings) 
        {
            return GetOwnerMappedToLocaluser(userMapSettings);
        }


        /// <summary>
        /// Names are lowercased and duplicates dropped, for example "LP1" and "lp1" give one entry
        /// "lp1".
        /// </summary>
        public List<string> GetRelatedLPs()
        {
            List<string> result = new List<string>();

            foreach(XDARelatedLP_Import rlp in xdaDashImport.xdaRelatedLPs)
            {
                string rlpInLower = rlp.lpName.ToLower();
                if (result.IndexOf(rlpInLower) < 0)
                {
                    result.Add(rlpInLower);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets rights of dashboard if it is being replaced. 
        /// When a dashboard is being replaced then rights are removed by configuration and so they have to be fetched before
        /// that from the 'dashImportSettings' object.
        /// </summary>
        public DashRights GetDashRights(DashImportSettings dashImportSettings) 
        {
            // Any action other than create counts as replace; a null action throws
            // InvalidOperationException here.
            if (action.Value != EDashboardImportAction.create) // if replace is selected
            {
                // Uses the local name the user chose, since that is the dashboard being replaced,
                // not the name in the file.
                string localDashName = newDashName;

                // DashRight are ignored when creating a new dashboard because they are recreated in C# code and so it would lead to two log messages per user right 
                return dashImportSettings.GetRightsOfDashboardRemovedForReplace(localDashName);
            }

            // Null means create; callers must not expect rights for new dashboards.
            return null;
        }
    }
}
