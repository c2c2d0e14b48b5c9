/*
 * Runs code under another Windows account for the lifetime of a using block: construction logs the
 * account on through advapi32 and starts impersonation, and Dispose undoes it. The parameterless
 * form takes the account from AppConfiguration and stays on the current identity when none is set
 * or logon fails; the other forms throw a Win32Exception on failure. When the current identity
 * already has the requested user name, nothing is started and Dispose does nothing.
 */
using System;
using System.Security.Principal;
using System.Runtime.InteropServices;

namespace eXPorter2Configuration
{
    /// <summary>
    /// Impersonation of a user. Allows to execute code under another
    /// user context. Please note that the account that instantiates the
    /// Impersonator class needs to have the 'Act as part of operating system'
    /// privilege set.
    /// </summary>
    public class Impersonator : IDisposable
    {
        /// <summary>
        /// Win32 logon types: interactive for a normal local logon, and new-credentials for the
        /// network-only case chosen by useUNC.
        /// </summary>
        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        #region Private member variables

        /// <summary>
        /// Cleared when the thread already runs as the requested user, so Dispose does not undo an
        /// impersonation this object did not start.
        /// </summary>
        private bool logoutOnDispose = true;

        /// <summary>
        /// Null when no impersonation was started, in which case UndoImpersonation does nothing.
        /// </summary>
        private WindowsImpersonationContext impersonationContext = null;

        #endregion
        #region Dll Imports

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int LogonUser(string lpszUserName, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int DuplicateToken(IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool RevertToSelf();

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        #endregion

        /// <summary>
        /// A null or empty configured user name means no impersonation. Any logon error is
        /// swallowed, so callers continue under the current identity without notice.
        /// </summary>
        public Impersonator()
        {
            var userName = AppConfiguration.ImpersonateUserName;
            var domain = AppConfiguration.ImpersonateDomainName;
            var password = AppConfiguration.ImpersonatePassword;

            if (userName != null && userName.Length > 0)
            {
                try
                {
                    ImpersonateValidUser(userName, domain, password, false);
                }
                catch { }
            }
        }

        /// <summary>
        /// Unlike the parameterless form, exceptions from the logon reach the caller.
        /// </summary>
        public Impersonator(string userName, string domainName, string password)
        {
            ImpersonateValidUser(userName, domainName, password, false);
        }

        /// <summary>
        /// Setting useUNC to true requests a new-credentials logon and skips RevertToSelf.
        /// </summary>
        public Impersonator(string userName, string domainName, string password, bool useUNC)
        {
            ImpersonateValidUser(userName, domainName, password, useUNC);
        }

        public void Dispose()
        {
            UndoImpersonation();
        }

        private bool IsAlreadyImpersonized(string userName, string domain)
        {
            var winId = WindowsIdentity.GetCurrent();
            var name = winId.Name;
            // Compares the user part after the backslash only (the whole name where there is no domain,
            // as under Mono); the domain argument is not used.
            var user = name.Substring(name.IndexOf('\\') + 1).ToLower();
            var other = userName.ToLower();
            return user == other;
        }

        /// <summary>
        /// On the non-UNC path, RevertToSelf first drops any current impersonation so the logon
        /// starts from the process identity. LogonUser then gets a token, DuplicateToken makes an
        /// impersonation-level copy, and the thread impersonates it. Each Win32 failure becomes a
        /// Win32Exception carrying the last error. Both handles are closed in the finally block
        /// whether or not impersonation succeeded.
        /// </summary>
        private void ImpersonateValidUser(string userName, string domain, string password, bool useUNC)
        {
            //---- already impersonized ----
            if (IsAlreadyImpersonized(userName, domain))
            {
                logoutOnDispose = false;
                return;
            }

            // A null password is passed to LogonUser as an empty string.
            if (password == null)
            {
                password = string.Empty;
            }
            int LOGON32_LOGON = useUNC ? LOGON32_LOGON_NEW_CREDENTIALS : LOGON32_LOGON_INTERACTIVE;
            WindowsIdentity tempWindowsIdentity = null;
            IntPtr dupTokenHandle = IntPtr.Zero;
            IntPtr token = IntPtr.Zero;

            bool useRevert = !useUNC;
            try
            {
                bool returnValue = useRevert ? RevertToSelf() : true;

                if (returnValue)
                {
                    if (LogonUser(userName, domain, password, LOGON32_LOGON, LOGON32_PROVIDER_DEFAULT, ref token) != 0)
                    {
                        // Level 2 is the Win32 SecurityImpersonation level, which yields a token
                        // the thread can impersonate.
                        if (DuplicateToken(token, 2, ref dupTokenHandle) != 0)
                        {
                            tempWindowsIdentity = new WindowsIdentity(dupTokenHandle);
                            impersonationContext = tempWindowsIdentity.Impersonate();
                        }
                        else
                        {
                            throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                        }
                    }
                    else
                    {
                        throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                    }
                }
                else
                {
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            finally
            {
                if (token != IntPtr.Zero)
                {
                    CloseHandle(token);
                }
                if (dupTokenHandle != IntPtr.Zero)
                {
                    CloseHandle(dupTokenHandle);
                }
            }
        }

        /// <summary>
        /// Undo returns the thread to the identity it had when Impersonate was called.
        /// </summary>
        private void UndoImpersonation()
        {
            if (logoutOnDispose == true && impersonationContext != null)
            {
                impersonationContext.Undo();
            }
        }
    }
}
