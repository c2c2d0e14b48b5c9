using System.Collections.Generic;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Maps the lower-cased original user and usergroup names of the import file to local names.
    /// Every name starts mapped to null (not mapped yet).
    /// </summary>
    public class UserMapSettings
    {
        public Dictionary<string, string> userMap = new Dictionary<string, string>();
        public Dictionary<string, string> usergroupMap = new Dictionary<string, string>();

        public UserMapSettings(UserImportSettings userImportSettings)
        {
            if (userImportSettings.userItems != null)
                foreach (UserImportItem userItem in userImportSettings.userItems)
                    userMap[userItem.xusUserImport.userName.ToLower()] = null;
            if (userImportSettings.usergroupItems != null)
                foreach (UsergroupImportItem usergroupItem in userImportSettings.usergroupItems)
                    usergroupMap[usergroupItem.xusUsergroupImport.usergroupName.ToLower()] = null;
        }

        public void PrintToLog(LogImport log)
        {
            foreach (KeyValuePair<string, string> pair in userMap)
                log.AddMessage(string.Format("Original username: '{0}' mapped to local username: '{1}'", pair.Key, pair.Value));
            foreach (KeyValuePair<string, string> pair in usergroupMap)
                log.AddMessage(string.Format("Original usergroup name: '{0}' mapped to local usergroup name: '{1}'", pair.Key, pair.Value));
        }
    }
}
