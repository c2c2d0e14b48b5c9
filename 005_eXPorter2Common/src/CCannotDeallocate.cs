/*
 * Serializable record of one object that could not be deallocated, holding the user name, the
 * object name, a user flag and which kind of object it is.
 */
using System;

namespace eXPorter2Common
{
    [Serializable]
    public class CCannotDeallocate
    {
        public string userName;
        public string name;
        public bool user;
        public EObjectType objectType;

        public CCannotDeallocate(string userName, string name, bool user, EObjectType objectType)
        {
            this.userName = userName;
            this.name = name;
            this.user = user;
            this.objectType = objectType;
        }

        public enum EObjectType
        {
            lp,
            /// <summary>
            /// dashboard, Security_Dashboard and Dashboard are aliases with the same value as dash,
            /// so any of these names parses to dash and compares equal to it.
            /// </summary>
            dash, dashboard = dash, Security_Dashboard = dash, Dashboard = dash
        }
    }
}
