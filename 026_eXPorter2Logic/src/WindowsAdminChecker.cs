using System.Security.Principal;
using eXPorter2Configuration;

namespace eXPorter2Logic
{
    /// <summary>
    /// Whether a Windows account belongs to the local Administrators group, checked while
    /// impersonating it.
    /// </summary>
    public static class WindowsAdminChecker
    {
        public static bool IsUserAdmin(string username, string domain, string password)
        {
            using (new Impersonator(username, domain, password))
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
