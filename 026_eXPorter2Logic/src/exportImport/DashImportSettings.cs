using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Logic.exportImport 
{
    /// <summary>
    /// Class for storing settings for dashboard in which user selects which dashboards should be imported and under which name etc..
    /// </summary>
    public class DashImportSettings
    {
        public LPImportSettings lpImportSettings;
        public List<DashImportItem> dashImportsItems;

        // if a user selects to 'replace' existing dashboard then the user rights are removed and can by fetched at this point
        // key is local dashboard name in lower case
        Dictionary<string, DashRights> dashRights_removedForReplace = new Dictionary<string, DashRights>();

        
        
        public DashImportSettings(LPImportSettings lpImportSettings, List<DashImportItem> dashImportsItems)
        {
            this.lpImportSettings = lpImportSettings;
            this.dashImportsItems = dashImportsItems;
        }



        /// <summary>
        /// Any exception while logging is swallowed so a logging failure never aborts the import.
        /// </summary>
        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            try
            {
                if (lpImportSettings != null)
                {
                    lpImportSettings.PrintToLog(log, userMapSettings);
                }

                List<DashImportItem> dashImportItemsList = GetSelectedItems();

                if (dashImportItemsList != null && dashImportItemsList.Count > 0)
                {
                    // print info
                    log.AddMessage("Dashboard import settings:");

                    foreach (DashImportItem dashImportItem in dashImportItemsList)
                    {

                        dashImportItem.PrintToLog(log, userMapSettings);
                    }
                }
            }
            catch
            {
                // this error should not stop the import
            }
        }

        /// <summary>
        /// Gets list of dashboard to import
        /// </summary>
        /// <returns></returns>
        public List<DashImportItem> GetSelectedItems()
        {
            // Returns a new list; an empty list when nothing is selected, never null.
            List<DashImportItem> result = new List<DashImportItem>();

            foreach (DashImportItem importItem in dashImportsItems)
            {
                if (importItem.selectedForImport)
                {
                    result.Add(importItem);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets import dashboard item by dashboard name.
        /// </summary>
        /// <param name="dashName">Name of dashboard.</param>
        /// <param name="throwExceptionIfNotFound">should we throw exception or return null if dash with name is not found in list?</param>
        /// <returns>Found dashboard or null</returns>
        public DashImportItem GetItem(string dashName, bool throwExceptionIfNotFound)
        {

            foreach (DashImportItem item in dashImportsItems)
            {
                // Names are compared case-insensitively; the first match wins if the file holds
                // names differing only in case.
                if (item.xdaDashImport.dashboardName.ToLower() == dashName.ToLower())
                {
                    return item;
                }
            }

            if (throwExceptionIfNotFound)
            {
                throw new Exception(String.Format("Dashboard '{0}' not found in the import file.", dashName));
            }

            return null;
        }
    

        /// <summary>
        /// Call before each import run: it clears the errors left from an earlier run and the
        /// cached rights.
        /// </summary>
        public void OnStartImport()
        {
            ClearErrorMessages();
            dashRights_removedForReplace.Clear();

            if (lpImportSettings != null)
            {
                lpImportSettings.OnStartImport();
            }
        }

        private void ClearErrorMessages()
        {
            foreach (DashImportItem dashDashImportItem in dashImportsItems)
            {
                dashDashImportItem.error = null;
            }
        }

        /// <summary>
        /// If a dashboard is going to be replaced then the user rights are replaced. Configuration will remove them through CManagerDashboards.DeleteDashboard() before import,
        /// and so we need to fetch them at this point.
        /// localDashName - real name of dashboard in system - not name in import file
        /// </summary>
        /// <param name="localDashName"></param>
        /// <returns>User rights found or null it this dash was not found</returns>
        /// <exception cref="Exception">Exception may be thrown in case of unexpected error</exception>
        public DashRights FetchRightsOfDashboardRemovedForReplace(string localDashName)
        {
            string localDashNameInLower = localDashName.ToLower();

            ds2.UserDashDataTable uDashTable;
            using (UserDashTableAdapter ad = eXPorter2DataAccess.AdapterManager.Create<UserDashTableAdapter>())
            {
                // Queried by the name as given; only the cache key is lowercased.
                uDashTable = ad.GetDataByDashboardName(localDashName);
            }


            ds2.UsergroupDashDataTable ugDashTable;
            using (UsergroupDashTableAdapter ad = eXPorter2DataAccess.AdapterManager.Create<UsergroupDashTableAdapter>())
            {
                ugDashTable = ad.GetDataByDashboardName(localDashName);
            }

            List<DashUserRight> DashUserRights = new List<DashUserRight>(uDashTable.Count);
            foreach (ds2.UserDashRow uDashRow in uDashTable)
            {
                DashUserRights.Add(new DashUserRight(uDashRow.UserName, uDashRow.DateAssigned));
            }

            List<DashUserGroupRight> DashUserGroupRights = new List<DashUserGroupRight>(ugDashTable.Count);
            foreach (ds2.UsergroupDashRow ugDashRow in ugDashTable)
            {
                DashUserGroupRights.Add(new DashUserGroupRight(ugDashRow.UsergroupName, ugDashRow.DateAssigned));
            }

            // Never returns null: a dashboard with no rights gives two empty lists.
            DashRights result = new DashRights(DashUserRights, DashUserGroupRights);

            // save it just in case we need it again later
            dashRights_removedForReplace[localDashNameInLower] = result;

            return result;
        }

        /// <summary>
        /// Returns the cached rights when present; otherwise queries now, which is only correct
        /// while the dashboard still exists.
        /// </summary>
        public DashRights GetRightsOfDashboardRemovedForReplace(string localDashName)
        {
            string localDashNameInLower = localDashName.ToLower();

            if (dashRights_removedForReplace.ContainsKey(localDashNameInLower))
            {
                return dashRights_removedForReplace[localDashNameInLower];
            } 
            else
            {
                return FetchRightsOfDashboardRemovedForReplace(localDashName);
            }
        }
       

    }

    /// <summary>
    /// Class for storing information about user rights and usergroup rights of a dashboard that was replaced and need to be recreated.
    /// </summary>
     public class DashRights
     {
         public List<DashUserRight> accessUserRights;
         public List<DashUserGroupRight> accessUserGroupsRights;

         public DashRights(List<DashUserRight> accessUserRights, List<DashUserGroupRight> accessUserGroupsRights) 
         {
             this.accessUserRights = accessUserRights;
             this.accessUserGroupsRights = accessUserGroupsRights;
         }
     }

     /// <summary>
     /// Information about user having access to a dashboard.  Applicable only for replaced dashboards.
     /// Normally import ignores USER rights because UG rights suffice and is expected that USER rights are removed on export but they are recreated anyway if they exist.
     /// </summary>
     public class DashUserRight
     {
         public string username;
         public DateTime dateAssigned;

         public DashUserRight(string username, DateTime dateAssigned)
         {
             this.username = username;
             this.dateAssigned = dateAssigned;
         }
     }

    /// <summary>
    /// Information about usergroup having access to a dashboard. Applicable only for replaced dashboards.
    /// </summary>
     public class DashUserGroupRight
     {
         public string userGroupName;
         public DateTime dateAssigned;

         public DashUserGroupRight(string userGroupName, DateTime dateAssigned)
         {
             this.userGroupName = userGroupName;
             this.dateAssigned = dateAssigned;
         }
     }

}
