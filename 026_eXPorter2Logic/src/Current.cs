/*
 * Stores the current run mode, user, screen size, credentials and database handle as entries of
 * Containers.SessionContainer, keyed by SKeys, so code that shares that container sees the same
 * values. The role checks build on the user property and answer false when no user is stored. The
 * demo-include methods combine a user's display settings with those role checks to decide which
 * demo items a listing includes.
 */
using System.Web;
using System.Web.SessionState;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataSources;
using eXPorter2DataSets;

namespace eXPorter2Logic
{
    public class Current
    {
        /// <summary>
        /// Reads fall back to LIVECENTRALMODE when there is no container or no mode entry. A stored
        /// entry is cast straight to ExporterMode, so it must hold that enum type.
        /// </summary>
        public static ExporterMode exporterRunningMode
        {
            get
            {
                //default mode=LIVECENTRALMODE (old versions didn't have this session key)
                ExporterMode eRunningMode = ExporterMode.LIVECENTRALMODE;

                // The container is checked before the key so that either a missing container or an
                // unset key gives the default, not an exception.
                if (Containers.SessionContainer != null && Containers.SessionContainer[SKeys.ExporterMode] != null)
                    eRunningMode = (ExporterMode)Containers.SessionContainer[SKeys.ExporterMode];

                return eRunningMode;
            }
            set
            {
                Containers.SessionContainer[SKeys.ExporterMode] = value;
            }
        }
        
        public static User user
        {
            get
            {
                // Returns null instead of indexing a missing container; every UserIs check below
                // turns that null into false.
                if (Containers.SessionContainer != null)
                    return Containers.SessionContainer[SKeys.User] as User;
                else
                    return null;
            }
            set
            {
                Containers.SessionContainer[SKeys.User] = value;
            }
        }

        public static int? screenWidth
        {
            get
            {
                // The as int? cast gives null when the entry is missing or holds another type, so
                // callers must handle an unknown size.
                return Containers.SessionContainer[SKeys.ScreenWidth] as int?;
            }
            set
            {
                Containers.SessionContainer[SKeys.ScreenWidth]=value;
            }
        }

        public static int? screenHeight
        {
            get
            {
                return Containers.SessionContainer[SKeys.ScreenHeight] as int?;
            }
            set
            {
                Containers.SessionContainer[SKeys.ScreenHeight] = value;
            }
        }


        public static Credentials credentials
        {
            get
            {
                Credentials credentials = Containers.SessionContainer[SKeys.Credentials] as Credentials;
                // The first read creates an empty Credentials and stores it through the setter, so
                // later reads return that same instance and changes made to it persist.
                if (credentials == null)
                {
                    credentials = new Credentials();
                    Current.credentials = credentials;
                }
                return credentials;
            }
            set
            {
                Containers.SessionContainer[SKeys.Credentials] = value;
            }
        }

        public static AnyDB anyDB
        {
            get
            {
                // Gives null until something is stored; ImportVariableRuntimeDict sets this to the
                // dictionary driver's database before reading dictionary tables.
                return Containers.SessionContainer[SKeys.AnyDB] as AnyDB; ;
            }
            set
            {
                Containers.SessionContainer[SKeys.AnyDB] = value;
            }
        }

        public static bool UserIsAdmin() //is most powerfulaccount
        {
            return (user != null ? user.IsAdmin : false);
        }

        public static bool UserIsDesigner() //is the second most powerful account
        {
            return (user != null ? user.IsDesigner : false);
        }

        public static bool UserIsUserProcess()
        {
            // Counts both designer and non-designer users as process users.
            return (user != null ? (user.IsDesigner || user.IsNonDesigner) : false);
        }

        public static bool UserIsBasicUser()
        {
            return (user != null ? user.IsBasic : false);
        }
#region Dash
        public static bool UserIsDashboard()
        {
            return (user != null ? (user.IsDashboardDesigner || user.IsDashboardUser) : false);
        }

        /// <summary>
        /// Checks a given user row instead of the current user, so GetDemoDashInclude can judge any
        /// user.
        /// </summary>
        public static bool UserIsDashboard(ds1.UserRow drUser)
        {
            return (drUser != null ? (drUser.IsDashDesigner || drUser.IsDashUser) : false);
        }

        public static bool UserIsDashboardDesigner()
        {
            return (user != null ? user.IsDashboardDesigner : false);
        }  
#endregion
#region Drill
        public static bool UserIsDrilldown()
        {
            return (user != null ? (user.IsDrilldownDesigner || user.IsDrilldownUser) : false);
        }

        public static bool UserIsDrilldownDesigner()
        {
            return (user != null ? user.IsDrilldownDesigner : false);
        }
#endregion
#region KPI
        public static bool UserIsKpi()
        {
            return (user != null ? (user.IsKpiDesigner || user.IsKpiUser) : false);
        }

        public static bool UserIsKpiDesigner()
        {
            return (user != null ? user.IsKpiDesigner : false);
        }
#endregion
#region DemoChecks
        /// <summary>
        /// The settings flag wins: with demo dashboards hidden the answer is OnlyNotDemo whatever
        /// the role. Otherwise a user with no dashboard role gets OnlyDemo, and a dashboard
        /// designer or dashboard user gets All. Example: displayDemoDashboards true with
        /// IsDashDesigner and IsDashUser both false gives OnlyDemo.
        /// </summary>
        public static EDemoInclude GetDemoDashInclude(ds1.UserRow drUser)
        {
            string userName = drUser.UserName;
            // Settings are loaded by the row's user name, so this works for users other than the
            // current one.
            CUserSettings userSettings = User.GetSettings(userName);

            if (userSettings.displayDemoDashboards == false)
            {
                return EDemoInclude.OnlyNotDemo;
            }

            if (!UserIsDashboard(drUser))
            {
                return EDemoInclude.OnlyDemo;
            }
            else
            {
                return EDemoInclude.All; 
            }
        }

        /// <summary>
        /// Same decision as the row overload, made for the current user; it reads
        /// user.GetSettings() directly, so a current user must be stored.
        /// </summary>
        public static EDemoInclude GetDemoDashInclude()
        {
            if (user.GetSettings().displayDemoDashboards == false)
            {
                return EDemoInclude.OnlyNotDemo;
            }

            if (!UserIsDashboard()) 
            {
                return EDemoInclude.OnlyDemo;
            }
            else
            {
                return EDemoInclude.All;
            }
        }


        /// <summary>
        /// Same three-way choice for drilldowns: the display flag first, then the drilldown role.
        /// </summary>
        public static EDemoInclude GetDemoDrillInclude()
        {
            if (user.GetSettings().displayDemoDrilldowns == false)
            {
                return EDemoInclude.OnlyNotDemo;
            }

            if (!UserIsDrilldown())
            {
                return EDemoInclude.OnlyDemo;
            }
            else
            {
                return EDemoInclude.All;
            }
        }

        /// <summary>
        /// Same three-way choice for KPIs: the display flag first, then the KPI role.
        /// </summary>
        public static EDemoInclude GetDemoKpiInclude()
        {
            if (user.GetSettings().displayDemoKpis == false)
            {
                return EDemoInclude.OnlyNotDemo;
            }

            if (!UserIsKpi())
            {
                return EDemoInclude.OnlyDemo;
            }
            else
            {
                return EDemoInclude.All;
            }
        }
#endregion
    }
}
