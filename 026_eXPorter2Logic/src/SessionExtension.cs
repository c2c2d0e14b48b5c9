/*
 * Keeps one SessionData object in the ASP.NET session under a fixed key. Setting null removes the
 * entry, and reading returns null when the entry is missing or holds another type.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace eXPorter2Logic
{
    public static class SessionExtension
    {
        private static readonly string sessionDataKey = "SessionData";


        public static void SetData(this HttpSessionState session, SessionData sessionData)
        {
            if (sessionData == null)
                session.Remove(sessionDataKey);
            else
                session[sessionDataKey] = sessionData;
        }


        public static SessionData GetData(this HttpSessionState session)
        {
            return session[sessionDataKey] as SessionData;
        }
    }
}
