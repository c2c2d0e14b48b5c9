/*
 * Creates and configures a local Windows account using net.exe and WMI, and provides shared
 * helpers. The helpers are the windir path, a logon test through Impersonator, and a hidden
 * console-process runner that AppPoolHelper also uses for appcmd. CreateLocalUser runs the steps
 * in order: create, configure, set the password never to expire, add the account to the
 * administrators, IIS_WPG and IIS_IUSRS groups, then test the logon. net.exe exit codes are not
 * read. The WMI password-expiry step is therefore the first point that notices a missing account,
 * and it skips the group steps when that happens.
 */
using System;
using System.DirectoryServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;
using eXPorter2Configuration;

namespace eXPorter2WebSetupCA.SysConfig
{
  internal class WindowsUserHelper
  {
    #region Public methods

    /// <summary>
    /// Returns null on success, a fixed message when the account is not found, the logon-test
    /// message when logon fails, or an exception message.
    /// </summary>
    public string CreateLocalUser(string computerName, string username, string password)
    {
      try
      {
        // Create windows user account.
        //
        Console.Write(string.Format("Creating user account {0} ... ", username));
        this.CreateUser(username, password);
        Console.WriteLine("done.");

        Console.Write(string.Format("Configuring user account {0} ... ", username));
        this.ConfigureUser(username);
        Console.WriteLine("done.");

        Console.Write(string.Format("Setting password to never expire ... ", new object[] { }));
        // A false result means WMI found no local account with this name, for example because
        // net.exe rejected the password.
        if (this.SetPasswordExpiration(username))
        {
          Console.WriteLine("done.");

          // Add user to privileged groups.
          //
          Console.Write(string.Format("Adding user to the \"Administrators\" group ... ", new object[] { }));
          this.AddUserToAdministratorsGroup(username);
          Console.WriteLine("done.");

          Console.Write(string.Format("Adding user to the \"IIS_WPG\" group ... ", new object[] { }));
          this.AddUserToIIS6Group(username);
          Console.WriteLine("done.");

          Console.Write(string.Format("Adding user to the \"IIS_IUSRS\" group ... ", new object[] { }));
          this.AddUserToIIS7Group(username);
          Console.WriteLine("done.");
        }
        else
        {
          Console.WriteLine("failed.");
          return "Creating user failed. Perhaps the provided password was too weak?";
        }

        // TEST WINDOWS USER.
        //
        Console.Write(string.Format("Testing user account {0} ... ", username));
        string outcome = WindowsUserHelper.TestUser(computerName, username, password);
        if (outcome == null)
          Console.WriteLine("done.");
        else
        {
          Console.WriteLine("failed.");
          return outcome;
        }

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

    #endregion

    #region Utility methods

    /// <summary>
    /// Always ends in a backslash, e.g. "C:\Windows" becomes "C:\Windows\".
    /// </summary>
    public static string windir
    {
      get
      {
        string windir = Environment.GetEnvironmentVariable("windir");
        windir = windir.Replace(@"/", @"\");
        if (!windir.EndsWith(@"\"))
          windir += @"\";
        return windir;
      }
    }

    #endregion

    #region Private methods

    private void CreateUser(string username, string password)
    {
      string filePath = windir + "SYSTEM32";
      string fileName = @"net.exe";
      // For user a and password p this builds: user "a" "p" /ADD /FULLNAME:"a".
      string arguments = " user " + QuoteArgument(username) + " " + QuoteArgument(password) + " /ADD /FULLNAME:" + QuoteArgument(username);
      TimeSpan timeLimit = new TimeSpan(0, 1, 0); // up to 1 minute
      ExecuteConsoleProcess(filePath, fileName, arguments, timeLimit);
    }

    private void ConfigureUser(string username)
    {
      string filePath = windir + "SYSTEM32";
      string fileName = @"net.exe";
      // Sets the account active with no expiry date, stops the user from changing the password,
      // and requires a password.
      string arguments = " user " + QuoteArgument(username) + " /ACTIVE:YES /EXPIRES:NEVER /PASSWORDCHG:NO /PASSWORDREQ:YES";
      TimeSpan timeLimit = new TimeSpan(0, 1, 0); // up to 1 minute
      ExecuteConsoleProcess(filePath, fileName, arguments, timeLimit);
    }

    /// <summary>
    /// Any exception from creating or disposing the Impersonator is reported as the same fixed
    /// message, with the details only on the console.
    /// </summary>
    public static string TestUser(string domain, string username, string password)
    {
      try
      {
        using (new Impersonator(username, domain, password))
        {
        }
        return null;
      }
      catch (Exception exc)
      {
        string message = "Testing user failed. Perhaps the provided password was incorrect?";
        Console.WriteLine(message);
        Console.WriteLine(exc.Message);
        Console.WriteLine(exc.StackTrace);
        return message;
      }
    }

    /// <summary>
    /// S-1-5-32-544 is the well-known SID of the built-in Administrators group. Querying by SID
    /// yields the group name in the system's language, and the first match is taken.
    /// </summary>
    private String GetLocalAdministratorsGroupName()
    {
      string groupName = null;

      // Get localized name of group.
      string query = "Select * From Win32_Group Where LocalAccount = TRUE And SID = 'S-1-5-32-544'";
      using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
      {
        using (ManagementObjectCollection collection = searcher.Get())
        {
          foreach (ManagementObject obj in collection)
          {
            groupName = obj["Name"].ToString();
            break;
          }
        }
      }
      if (groupName == null)
        throw new Exception("Error getting the localized 'Administrators' group name.");

      return groupName;
    }


    private void AddUserToAdministratorsGroup(string username)
    {
      // Get localized name of group.
      //
      string groupName = GetLocalAdministratorsGroupName();

      // Add user to (localized) group.
      //
      AddUserToGroup(username, groupName);
    }

    private void AddUserToIIS6Group(string username)
    {
      string groupName = "IIS_WPG";
      AddUserToGroup(username, groupName);
    }

    private void AddUserToIIS7Group(string username)
    {
      string groupName = "IIS_IUSRS";
      AddUserToGroup(username, groupName);
    }

    private void AddUserToGroup(string username, string groupName)
    {
      string filePath = windir + "SYSTEM32";
      string fileName = @"net.exe";
      string arguments = "localgroup " + QuoteArgument(groupName) + " " + QuoteArgument(username) + " /add";
      TimeSpan timeLimit = new TimeSpan(0, 1, 0); // up to 1 minute
      ExecuteConsoleProcess(filePath, fileName, arguments, timeLimit);
    }

    private bool SetPasswordExpiration(string username)
    {
      // Backslashes and single quotes are escaped for the WQL string literal, so O'Hare becomes
      // O\'Hare.
      string escapedName = username.Replace("\\", "\\\\").Replace("'", "\\'");
      var query = string.Format("Select * from Win32_UserAccount Where LocalAccount = True AND Name = '{0}'", escapedName);

      using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
      {
        using (ManagementObjectCollection collection = searcher.Get())
        {
          // The first matching account is updated and saved with Put, and true is returned; with
          // no match the method returns false.
          foreach (ManagementObject obj in collection)
          {
            obj["PasswordExpires"] = false;
            obj.Put();
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Wraps the value in double quotes and escapes inner quotes with a backslash, e.g. a"b gives
    /// "a\"b"; null gives "".
    /// </summary>
    private static string QuoteArgument(string value)
    {
      return "\"" + (value ?? "").Replace("\"", "\\\"") + "\"";
    }

    #endregion

    #region Private static helper methods

    /// <summary>
    /// This overload takes a full executable path.
    /// </summary>
    public static bool ExecuteConsoleProcess(string filePath, string arguments, TimeSpan timeLimit)
    {
      ProcessStartInfo startInfo = new ProcessStartInfo(filePath, arguments);
      return ExecuteConsoleProcess(startInfo, timeLimit);
    }

    /// <summary>
    /// This overload takes a working directory and a bare file name.
    /// </summary>
    public static bool ExecuteConsoleProcess(string workingDir, string fileName, string arguments, TimeSpan timeLimit)
    {
      ProcessStartInfo startInfo = new ProcessStartInfo();
      startInfo.WorkingDirectory = workingDir;
      startInfo.FileName = fileName;
      startInfo.Arguments = arguments;
      return ExecuteConsoleProcess(startInfo, timeLimit);
    }

    /// <summary>
    /// Returns true when the process exits within timeLimit and false on timeout. The exit code is
    /// not checked.
    /// </summary>
    private static bool ExecuteConsoleProcess(ProcessStartInfo startInfo, TimeSpan timeLimit)
    {
      // Hide the console window.
      startInfo.UseShellExecute = false;
      startInfo.CreateNoWindow = true;
      // UseShellExecute is false so that the streams can be redirected.
      startInfo.RedirectStandardError = true;
      startInfo.RedirectStandardInput = true;
      startInfo.RedirectStandardOutput = true;
      startInfo.WindowStyle = ProcessWindowStyle.Hidden;

      Process p = null;
      try
      {
        // Start the process.
        p = Process.Start(startInfo);
        // Reads the redirected output as it comes, so a full pipe cannot stop the process.
        p.BeginOutputReadLine();
        // Asynchronous reads keep both pipes drained, so a full pipe cannot stop the process.
        p.BeginErrorReadLine();

        // Wait until process exits.
        DateTime start = DateTime.Now;
        // Each pass waits up to 100 ms for exit, checks the elapsed time and pumps the message
        // queue with DoEvents.
        bool isTimeout = false;
        do
        {
          if (!p.HasExited)
          {
            // On timeout the loop is left without killing the process.
            if (DateTime.Now - start > timeLimit)
            {
              isTimeout = true;
              break;
            }
            Application.DoEvents(); // this is imporant!
          }
        } while (!p.WaitForExit(100)); // you must capture the main UI message pump with Application.DoEvents()

        // Returns true if everything went well.
        bool ok = !isTimeout;
        return ok;
      }
      finally
      {
        // Close releases the handle only; a process still running keeps running.
        if (p != null) // release memory
          p.Close();
      }
    }

    #endregion
  }
}
