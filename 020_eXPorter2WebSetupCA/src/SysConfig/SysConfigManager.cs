/*
 * Runs the whole server setup for one application folder in a fixed order. The steps are: optional
 * local account creation, system-profile folders, a logon test, IIS application pool setup, full
 * control on the folder, and writing the credentials through WebConfigHelper. The constructor
 * trims and checks the inputs, so Work starts with a non-empty user name and password and an
 * existing application path.
 */
using System;
using System.IO;

namespace eXPorter2WebSetupCA.SysConfig
{
  class SysConfigManager
  {
    private string appPath;
    private bool isBI;
    private string siteAddress;
    private string vDir;
    private string domainOrCompName;
    private string username;
    private string password;
    private bool isLocalUser;

    /// <summary>
    /// Uses a local account whose name depends on isBI, together with a fixed password.
    /// </summary>
    public SysConfigManager(string appPath, bool isBI, string siteAddress, string vDir, string compName)
      : this(appPath, isBI, siteAddress, vDir, compName, /*isLocalUser:*/ true, isBI ? "eXantBI" : "eXPorter14", "<default-password>")
    { }

    /// <summary>
    /// The checks run in order: user name, password, application path, then its existence. The
    /// first failure is printed and thrown. Empty siteAddress and vDir pass here; an empty vDir
    /// later means the site root.
    /// </summary>
    public SysConfigManager(string appPath, bool isBI, string siteAddress, string vDir, string domainOrCompName, 
      bool isLocalUser, string username, string password)
    {
      this.appPath = (appPath ?? "").Trim();
      this.isBI = isBI;
      this.siteAddress = (siteAddress ?? "").Trim();
      this.vDir = (vDir ?? "").Trim();
      // The domain and password are not trimmed, so spaces around a password are kept.
      this.domainOrCompName = domainOrCompName ?? "";
      this.isLocalUser = isLocalUser;
      this.username = (username ?? "").Trim();
      this.password = password ?? "";

      if (this.username.Length == 0)
      {
        string msgNameEmpty = "User name cannot be empty.";
        Console.WriteLine(msgNameEmpty);
        throw new Exception(msgNameEmpty);
      }
      if (this.password.Length == 0)
      {
        string msgPwdEmpty = "Password cannot be empty.";
        Console.WriteLine(msgPwdEmpty);
        throw new Exception(msgPwdEmpty);
      }
      if (this.appPath.Length == 0)
      {
        string msgAppPathEmpty = "Application path cannot be empty.";
        Console.WriteLine(msgAppPathEmpty);
        throw new Exception(msgAppPathEmpty);
      }
      if (!Directory.Exists(this.appPath))
      {
        string msgAppPathNonexistent = string.Format("The application path '{0}' doesn't exist.", this.appPath);
        Console.WriteLine(msgAppPathNonexistent);
        throw new Exception(msgAppPathNonexistent);
      }
    }

    /// <summary>
    /// Only account creation and the logon test stop the sequence by throwing. The later steps
    /// report through their own console output.
    /// </summary>
    public void Work()
    {
      // CREATE THE USER ACCOUNT IF NEEDED
      //
      string outcome = null;
      if (isLocalUser)
      {
        WindowsUserHelper windowsUserHelper = new WindowsUserHelper();
        outcome = windowsUserHelper.CreateLocalUser(domainOrCompName, username, password);
        if (outcome != null)
          throw new Exception(outcome);
      }

      // PREPARE THE DESKTOP DIRECTORIES FOR EXCEL
      //
      ExcelHelper excelHelper = new ExcelHelper();
      // This runs before the logon test and the IIS steps, for local and domain accounts alike.
      outcome = excelHelper.CreateDesktopDir();

      // TEST THE USER
      //
      outcome = WindowsUserHelper.TestUser(domainOrCompName, username, password);
      // A wrong password stops the sequence here, before the pool identity is set or folder rights
      // are granted.
      if (outcome != null)
      {
        throw new Exception(outcome);
      }

      // SET THE IIS APP POOL
      //
      AppPoolHelper appPoolHelper = new AppPoolHelper();
      outcome = appPoolHelper.Work(siteAddress, vDir, appPath, isBI, domainOrCompName, username, password);

      // SET THE NTFS RIGHTS FOR THIS USER
      //
      WindowsSecurityHelper windowsSecurityHelper = new WindowsSecurityHelper();
      outcome = windowsSecurityHelper.GrantFullAccess(appPath, domainOrCompName, username);

      WebConfigHelper webConfigHelper = new WebConfigHelper();
      outcome = webConfigHelper.WriteCredentials(appPath, domainOrCompName, username, password);
    }

  }
}
