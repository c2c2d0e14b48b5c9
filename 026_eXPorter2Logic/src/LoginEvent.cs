/*
 * Raises ASP.NET health-monitoring request events for failed logins, successful logins and
 * logouts. Each public static method looks up a message template in the LoginEvent global
 * resources, fills it with the user name, wraps the text in a private LoginEvent with a custom
 * event code, and hands it to the inherited Raise.
 */
using System;
using System.Web.Management;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2Logic
{
    public class LoginEvent : WebRequestEvent
    {
        /// <summary>
        /// Custom codes start at 100000 because ASP.NET reserves event codes below
        /// WebEventCodes.WebExtendedBase (100000) for its own events.
        /// </summary>
        enum EEventCode
        {

            loginFailed = 100000,
            loginSucceeded = 100001,
            logout = 100002
        }

        private static String GetResourceText(String key)
        {
            return ResourceHelper.GetGlobalResourceString("LoginEvent", key);
        }

        /// <summary>
        /// The message is passed both as the event message and as the event source argument of the
        /// base constructor.
        /// </summary>
        private LoginEvent(String message, EEventCode eventCode)
            : base(message, message, (int)eventCode)
        {
        }

        public static void RaiseFailedLoginEvent(String username)
        {
            String message = String.Format(GetResourceText("LoginFailed"), username);
            LoginEvent loginEvent = new LoginEvent(message, EEventCode.loginFailed);
            Raise(loginEvent);
        }
        public static void RaiseSuccessfulLoginEvent(String username)
        {
            String message = String.Format(GetResourceText("LoginSuccessful"), username);
            LoginEvent loginEvent = new LoginEvent(message, EEventCode.loginSucceeded);
            Raise(loginEvent);
        }
        public static void RaiseLogoutEvent(String username)
        {
            String message = String.Format(GetResourceText("LogoutOfUser"), username);
            LoginEvent loginEvent = new LoginEvent(message, EEventCode.logout);
            Raise(loginEvent);
        }
    }
}
