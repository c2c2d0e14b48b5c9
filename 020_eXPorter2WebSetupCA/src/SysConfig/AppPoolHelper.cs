/*
 * Sets up an IIS application pool for the site named by a metabase address. Work takes the site
 * number from the address, creates the pool, and attaches it to a virtual directory or to the site
 * root. It then points that node at the application folder and gives the pool a user identity. All
 * metabase access goes through DirectoryEntry objects bound to the local machine. The IIS major
 * version, read from the registry, decides whether pool creation, identity setup and the
 * load-user-profile step run. Each step catches its own exceptions and returns a message string,
 * where null means success.
 */
using System;
using System.Text;
using System.DirectoryServices;
using System.Diagnostics;
using Microsoft.Win32;

namespace eXPorter2WebSetupCA.SysConfig
{
  class AppPoolHelper
  {
    /// <summary>
    /// Only non-null step outcomes are gathered, so the method returns null when every step
    /// succeeds and the joined messages otherwise. An exception thrown while parsing the address or
    /// binding the site skips the remaining steps and returns just its message.
    /// </summary>
    public string Work(
      string siteAddress, string vDir, string appDir,
      bool isBI,
      string domainOrCompName, string username, string password)
    {
      // http://msdn.microsoft.com/en-us/library/ms524641.aspx
      //
      try
      {
        // Leading slashes and backslashes are stripped so the name can follow "/root/" without a
        // doubled separator.
        while ((vDir.StartsWith(@"/") || vDir.StartsWith(@"\")))
          vDir = vDir.Substring(1);
        // Trailing separators and double quotes go too, so "/sub/dir\"" ends as "sub/dir". Input
        // made only of these characters ends empty, which selects the site-root branch below.
        while ((vDir.EndsWith(@"/") || vDir.EndsWith(@"\") || vDir.EndsWith(@"""")))
          vDir = vDir.Substring(0, vDir.Length - 1);

        while ((appDir.StartsWith(@"/") || appDir.StartsWith(@"\")))
          appDir = appDir.Substring(1);
        // Trailing backslashes, slashes and quotes are removed so that exactly one backslash is
        // appended when the path property is written.
        while ((appDir.EndsWith(@"/") || appDir.EndsWith(@"\") || appDir.EndsWith(@"""")))
          appDir = appDir.Substring(0, appDir.Length - 1);


        // siteAddress looks like IIS://Machine/W3SVC/1
        //
        int idx = siteAddress.IndexOf(@"/W3SVC/");
        if (idx < 0)
          throw new Exception(string.Format("No '{0}' found in site address: {1}", @"/W3SVC/", siteAddress));
        idx += @"/W3SVC/".Length;
        // An address that ends right after "/W3SVC/" has no site number left to read.
        if (siteAddress.Length <= idx)
          throw new Exception(string.Format("Wrong site address: {0}", siteAddress));
        string siteId = siteAddress.Substring(idx);

        // Only the site id is taken from the address; the machine part is ignored and the local
        // host is always bound.
        DirectoryEntry iisSite = new DirectoryEntry(@"IIS://LocalHost/W3SVC/" + siteId);
        DirectoryEntry iisRoot = new DirectoryEntry(@"IIS://LocalHost/W3SVC/" + siteId + @"/root");

        // Reading a property binds the entry, so a site id that does not exist fails here and ends
        // in the outer catch.
        string serverName = iisSite.Properties["ServerComment"].Value.ToString();

        string appPoolName = GetAppPoolName(isBI);

        StringBuilder sbOutcome = new StringBuilder();
        // A failed creation is recorded but does not stop the assignment and identity steps that
        // follow.
        string outcome = CreateAppPool(@"IIS://Localhost/W3SVC/AppPools", appPoolName);
        if (outcome != null)
        {
          Console.WriteLine(outcome);
          sbOutcome.AppendLine(outcome);
        }
        if (!string.IsNullOrEmpty(vDir))
        { // do application assingment to vdir
          // Backslashes become slashes for the metabase path, e.g. "sub\app" gives
          // ".../root/sub/app".
          DirectoryEntry iisVDir = new DirectoryEntry(@"IIS://LocalHost/W3SVC/" + siteId + @"/root/" + vDir.Replace("\\", "/"));
          outcome = this.AssignVDirToAppPool(iisVDir, appPoolName);
          if (outcome != null)
          {
            Console.WriteLine(outcome);
            sbOutcome.AppendLine(outcome);
          }

          // Set virtual directory app directory.
          //
          iisVDir.Properties["path"].Value = appDir + @"\";
          // This commit also persists the AppIsolated value that AssignVDirToAppPool set without
          // committing.
          iisVDir.CommitChanges();
        }
        else
        { // do application to site assignment
          outcome = this.AssignSiteToAppPool(iisRoot, appPoolName);
          if (outcome != null)
          {
            Console.WriteLine(outcome);
            sbOutcome.AppendLine(outcome);
          }

          // Set virtual directory app directory.
          //
          iisRoot.Properties["path"].Value = appDir + @"\";
          iisRoot.CommitChanges();
        }

        // Set app pool to run under the domain/computer-name.
        //
        outcome = SetAppPoolIdentity(appPoolName, domainOrCompName, username, password);
        // SetAppPoolIdentity prints its own failure details, so its outcome is only collected
        // here. It looks the pool up by name, so it depends on the pool created above.
        if (outcome != null)
        {
          sbOutcome.AppendLine(outcome);
        }

        return sbOutcome.Length > 0 ? sbOutcome.ToString() : null;
      }
      catch (Exception exc)
      {
        Console.WriteLine(exc.Message);
        Console.WriteLine(exc.StackTrace);
        return exc.Message;
      }
    }

    /// <summary>
    /// Work and StartAppPool both use this mapping, so they always address the same pool for a
    /// given isBI.
    /// </summary>
    private static string GetAppPoolName(bool isBI)
    {
      string appPoolName = isBI ? @"eXantBI14Pool" : @"eXPorter14Pool";
      return appPoolName;
    }

    /// <summary>
    /// Returns null without creating anything when the IIS version is unknown or below 6. A
    /// metabase path that does not end in "/W3SVC/AppPools" gets a failure message.
    /// </summary>
    private string CreateAppPool(string metabasePath, string appPoolName)
    {
      try
      {
        int? IISVersion = GetIISVersion();
        if (IISVersion != null && IISVersion >= 6)
        {
          Console.Write(string.Format("Creating IIS application pool '{0}' ... ", appPoolName));

          if (metabasePath.EndsWith(@"/W3SVC/AppPools"))
          {
            DirectoryEntry appPools = new DirectoryEntry(metabasePath);
            DirectoryEntry newAppPool;

            newAppPool = appPools.Children.Add(appPoolName, "IIsApplicationPool");
            // Indexer [0] writes the first value of the property's value collection.
            newAppPool.Properties["IdleTimeout"][0] = 180;

            // IIS 7.0 or higher.
            if (IISVersion >= 7)
            {
              // The managed runtime version is set only on IIS 7 or higher.
              newAppPool.Properties["ManagedRuntimeVersion"][0] = "v2.0";
            }

            // Commit changes to IIS metabase.
            //
            newAppPool.CommitChanges();
            Console.WriteLine("done.");

            return null;
          }
          return "Failed to create IIS application pool.";
        }
        return null;
      }
      catch (Exception exc)
      {
        // Unlike the other helpers, this one returns the stack trace together with the message.
        return exc.Message + "\r\n" + exc.StackTrace;
      }
    }

    /// <summary>
    /// The schema class check makes sure AppCreate3 is called only on a virtual directory node.
    /// That call turns the node into an application in the named pool. Nothing is committed here;
    /// Work commits after setting the path.
    /// </summary>
    private string AssignVDirToAppPool(DirectoryEntry vDir, string appPoolName)
    {
      try
      {
        Console.Write("Assigning virtual directory to IIS application pool ... ");
        string className = vDir.SchemaClassName.ToString();
        if (className.EndsWith("VirtualDir"))
        {
          object[] arrAppCreateParams = { 0, appPoolName, true };
          vDir.Invoke("AppCreate3", arrAppCreateParams);
          vDir.Properties["AppIsolated"][0] = "2"; // 2 = MEDIUM POOLED: Executes in a shared memory space, but isolated from other medium applications.

          Console.WriteLine("done.");
          return null;
        }
        return "Failed to assign IIS virtual directory to application pool.";
      }
      catch (Exception exc)
      {
        return exc.Message;
      }
    }

    /// <summary>
    /// Writes AppPoolId through the ADSI Put method and commits it at once.
    /// </summary>
    private string AssignSiteToAppPool(DirectoryEntry root, string appPoolName)
    {
      try
      {
        Console.Write("Assigning site to IIS application pool ... ");
        root.Invoke("Put", new object[] { "AppPoolId", appPoolName });
        root.CommitChanges();
        Console.WriteLine("done.");
        return null;
      }
      catch (Exception exc)
      {
        return exc.Message;
      }
    }
    

    /// <summary>
    /// A version of 5 or lower returns null with no change. An unreadable version is turned into an
    /// error message by the catch. Find throws if the pool is missing, which is also reported as an
    /// error message.
    /// </summary>
    private string SetAppPoolIdentity(string appPoolName, string domainOrCompName, string username, string password)
    {
      // http://forums.iis.net/t/1189356.aspx

      try
      {
        Console.Write("Checking IIS version ... ");
        int? version = GetIISVersion();
        if (version.HasValue)
        {
          Console.WriteLine("done.");
          if (version.Value > 5) // IIS 6 or greater
          {
            string metabasePath = @"IIS://localhost/W3SVC/AppPools";
            string identity = String.Format(@"{0}\{1}", domainOrCompName, username);
            Console.Write(string.Format("Configuring IIS (version {0}) application pool {1} to use identity of user {2} ... ",
              version.Value, appPoolName, identity));

            string passWd = password;
            DirectoryEntry root = new DirectoryEntry(metabasePath);
            DirectoryEntry poolProvider = root.Children.Find(appPoolName, "IIsApplicationPool");
            poolProvider.InvokeSet("AppPoolIdentityType", new object[] { 3 });
            poolProvider.InvokeSet("WAMUserName", new object[] { identity });
            poolProvider.InvokeSet("WAMUserPass", new object[] { passWd });
            poolProvider.Invoke("SetInfo", null);
            poolProvider.CommitChanges();
            Console.WriteLine("done.");

            // Only on IIS 7 or higher is the profile flag set, through appcmd rather than the
            // metabase.
            if (version.Value > 6)
            { // Set "LoadUserProfile" to true also.
              Console.Write(string.Format("Setting \"Load User Profile\" to \"true\" for the IIS application pool {0} ... ", appPoolName));
              SetLoadUserProfile(appPoolName);
              Console.WriteLine("done.");
            }
          }
          return null;
        }
        else
        {
          throw new Exception("Cannot read IIS version.");
        }
      }
      catch (Exception exc)
      {
        Console.WriteLine("failed.");
        Console.WriteLine(exc.Message);
        Console.WriteLine(exc.StackTrace);
        return string.Format("Error setting IIS Application Pool identity: {0}", exc.Message);
      }
    }

    /// <summary>
    /// Uses the same version gating as SetAppPoolIdentity. It returns null on IIS 5 or lower
    /// without starting anything.
    /// </summary>
    public static string StartAppPool(bool isBI)
    {
      try
      {
        Console.Write("Checking IIS version ... ");
        int? version = GetIISVersion();
        if (version.HasValue)
        {
          Console.WriteLine(string.Format("{0} done.", version.Value));
          if (version.Value > 5) // IIS 6 or greater
          {
            Console.Write("Starting IIS Application Pool ... ");
            string appPoolName = GetAppPoolName(isBI);
            string metabasePath = @"IIS://localhost/W3SVC/AppPools";
            DirectoryEntry root = new DirectoryEntry(metabasePath);
            DirectoryEntry poolProvider = root.Children.Find(appPoolName, "IIsApplicationPool");
            poolProvider.Invoke("Start", null);
            Console.WriteLine("done.");
          }
          return null;
        }
        else
        {
          throw new Exception("Cannot read IIS version.");
        }
      }
      catch (Exception exc)
      {
        Console.WriteLine("failed.");
        Console.WriteLine(exc.Message);
        Console.WriteLine(exc.StackTrace);
        return string.Format("Error starting IIS Application Pool: {0}", exc.Message);
      }
    }

    private void SetLoadUserProfile(string appPoolName)
    {
      string filePath = WindowsUserHelper.windir + @"SYSTEM32\inetsrv\appcmd.exe";
      // For a pool named "P" this produces the argument
      // "/[name='P'].processModel.loadUserProfile:true".
      string arguments = string.Format(@"set config -section:applicationPools /[name='{0}'].processModel.loadUserProfile:true",
        appPoolName);
      TimeSpan timeLimit = new TimeSpan(0, 1, 0); // up to 1 minute
      // This overload passes the full appcmd path as the file name and waits up to one minute.
      WindowsUserHelper.ExecuteConsoleProcess(filePath, arguments, timeLimit);
    }

    /// <summary>
    /// Only the major version is returned, and only when both registry values exist. A value that
    /// is not a DWORD makes the int cast throw, which reaches the caller's catch.
    /// </summary>
    private static int? GetIISVersion()
    {
      // Get IIS version by reading the registry.
      object o1 = GetRegistryValue(RegistryHive.LocalMachine, @"Software\Microsoft\InetStp", "MajorVersion");
      object o2 = GetRegistryValue(RegistryHive.LocalMachine, @"Software\Microsoft\InetStp", "MinorVersion");
      if (o1 != null && o2 != null)
      {
        int iMajor = (int)o1;
        int iMinor = (int)o2;
        return iMajor;
      }
      return null;
    }

    private static object GetRegistryValue(RegistryHive hive, string key, string valueName)
    {
      // An empty machine name makes OpenRemoteBaseKey open the hive of the local machine.
      using (RegistryKey keyBase = RegistryKey.OpenRemoteBaseKey(hive, string.Empty))
      {
        if (keyBase != null)
        {
          using (RegistryKey keyMajor = keyBase.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree))
          {
            if (keyMajor != null)
            {
              // A missing key or value gives null rather than an exception.
              object value = keyMajor.GetValue(valueName, null);
              if (value != null)
                return value;
            }
          }
        }
      }
      return null;
    }
  }
}
