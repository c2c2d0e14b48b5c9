using eXPorter2Common;

namespace eXPorter2Utils
{
    /// <summary>
    /// Provides support for impersonating a user.
    /// </summary>
    public class ImpersonationStoredInSession
    {
        public string domain { get; private set; }
        public string username { get; private set; }
        public string password { get; private set; }

        private ImpersonationStoredInSession(string domain, string username, string password)
        {
            this.domain = domain;
            this.username = username;
            this.password = password;
        }

        private static string sessionKey = "EXP_ImpersonationStoredInSession";

        /// <summary>
        /// Stores impersonation credentials in session. WARNING: password is stored in raw text! This is not safe and should be used for testing purposes only!
        /// </summary>
        public static void Set(string domain, string username, string password)
        {
            ISessionContainer sc = Containers.SessionContainer;
            ImpersonationStoredInSession s = new ImpersonationStoredInSession(domain, username, password);
            // Each call replaces any value stored earlier in the session.
            sc[sessionKey] = s;
        }

        public static ImpersonationStoredInSession Get()
        {
            ISessionContainer sc = Containers.SessionContainer;
            // Returns null when nothing is stored or the stored object has another type.
            ImpersonationStoredInSession s = sc[sessionKey] as ImpersonationStoredInSession;
            return s;
        }
    }
}
