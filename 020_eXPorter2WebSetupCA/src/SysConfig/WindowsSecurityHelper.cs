/*
 * Grants one account full control over a folder by adding an allow rule to its existing ACL and
 * writing the ACL back. Null means success; otherwise the exception message is returned.
 */
using System;
using System.Security.AccessControl;
using System.IO;

namespace eXPorter2WebSetupCA.SysConfig
{
  class WindowsSecurityHelper
  {
    public string GrantFullAccess(string folder, string domain, string username)
    {
      try
      {
        folder.Replace(@"/", @"\");
        if (!folder.EndsWith(@"\"))
          folder += @"\";
        string account = string.Format(@"{0}\{1}", domain, username);
        Console.Write(string.Format("Granting full control of directory {0} to user {1} ... ", folder, account));

        DirectoryInfo info = new DirectoryInfo(folder);
        DirectorySecurity dSecurity = info.GetAccessControl();

        // ContainerInherit with ObjectInherit and PropagationFlags.None applies the rule to the
        // folder, its subfolders and its files.
        dSecurity.AddAccessRule(new FileSystemAccessRule(account,
          FileSystemRights.FullControl,
          InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
          PropagationFlags.None,
          AccessControlType.Allow));

        info.SetAccessControl(dSecurity);
        Console.WriteLine("done.");
        return null;
      }
      catch (Exception exc)
      {
        Console.WriteLine("failed.");
        Console.WriteLine(exc.Message);
        Console.WriteLine(exc.StackTrace);
        return exc.Message;
      }

    }

  }
}
