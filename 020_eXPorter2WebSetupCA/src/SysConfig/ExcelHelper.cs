/*
 * Makes sure a set of folders under the Windows system profile exists: Desktop, Documents, and
 * several AppData subfolders. Where the other bitness view is reachable, the same folders are also
 * created there. CreateDesktopDir picks one of two routines by process bitness. Each routine
 * builds paths from the windir environment variable and creates missing folders one level at a
 * time, logging each level. A 32-bit process reaches the native System32 tree through the
 * Sysnative alias or, when that alias is absent, by turning off WoW64 file-system redirection
 * while it works. Null means success; otherwise the exception message is returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;

namespace eXPorter2WebSetupCA.SysConfig
{
  /// <summary>
  /// http://support.microsoft.com/kb/158469
  /// local service user writes to an HTML file instead of an XLS file  
  /// When a service runs in the Local Service security context, 
  /// the user profile path is "%SystemRoot%\ServiceProfiles\LocalService," 
  /// which prevents profile creation. If the directory does not exist, 
  /// the service runtime environment creates it with the correct NTFS permissions 
  /// the first time that the service authenticates to Windows.
  /// </summary>
  /// <remarks>
  /// Additional directories need to be created for the IUSR account in IIS 7.5 
  /// and for the IIS App Pool account in IIS 6.0.
  /// </remarks>
  class ExcelHelper
  {
    #region PUBLIC METHODS

    /// <summary>
    /// Turns off file-system redirection for the calling thread and stores the previous state in
    /// ptr. That value must be passed back to Wow64RevertWow64FsRedirection.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

    /// <summary>
    /// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one.
    /// </summary>
    public string CreateDesktopDir()
    {
      // true if 32-bit process (including 32-bit process in a 64-bit OS);
      // false if 64-bit process
      //
      bool is32bitProcess = IntPtr.Size == 4;

      if (is32bitProcess)
      {
        return CheckDirs_from32BitProcess();
      }
      else
      {
        return CheckDirs_from64BitProcess();
      }
    }

    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// Logs whether the folder was created or already existed.
    /// </summary>
    private void CreateDirIfNeeded(string dirToCreate)
    {
      Console.Write(string.Format("Creating directory {0} ... ", dirToCreate));
      if (!Directory.Exists(dirToCreate))
      {
        Directory.CreateDirectory(dirToCreate);
        Console.Write(" (created) ");
      }
      else
      {
        Console.Write(" (existed) ");
      }
      Console.WriteLine("done.");
    }

    /// <summary>
    /// Example: "C:\W\S\x\" gives root "C:\" and parts W, S, x, so "C:\W\", "C:\W\S\" and
    /// "C:\W\S\x\" are checked in that order.
    /// </summary>
    private void CreateDirTreeIfNeeded(string absDirPath)
    {
      absDirPath = absDirPath.Replace(@"/", @"\");

      // The root is forced to end in a backslash so it is both a prefix to strip and a base to
      // append to.
      string root = Path.GetPathRoot(absDirPath).Replace(@"/", @"\");
      if (!root.EndsWith(@"\"))
        root += @"\";

      if (absDirPath.StartsWith(root))
      {
        absDirPath = absDirPath.Substring(root.Length);
      }
      // RemoveEmptyEntries drops the empty piece left by the trailing backslash.
      string[] dirs = absDirPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

      string dirToCreate = root;
      for (int i = 0; i < dirs.Length; i++)
      {
        dirToCreate += dirs[i] + "\\";
        CreateDirIfNeeded(dirToCreate);
      }

    }


    private string CheckDirs_from32BitProcess()
    {
      try
      {
        // An unset windir makes Replace throw, which the outer catch returns as the message.
        string windir = Environment.GetEnvironmentVariable("windir");
        windir = windir.Replace(@"/", @"\");
        if (!windir.EndsWith(@"\"))
          windir += @"\";

        string path = windir + @"System32\config\systemprofile\Desktop\";
        CreateDirIfNeeded(path);

        path = windir + @"System32\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\";
        CreateDirTreeIfNeeded(path);

        path = windir + @"System32\config\systemprofile\AppData\Roaming\Microsoft\Office\Recent\";
        CreateDirTreeIfNeeded(path);

        path = windir + @"System32\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\Content.MSO\";
        CreateDirTreeIfNeeded(path);

        path = windir + @"System32\config\systemprofile\Documents\";
        CreateDirTreeIfNeeded(path);

        // Sysnative is visible only to 32-bit processes on 64-bit Windows. There it maps to the
        // native System32, so the folders are created there as well.
        string sysnativeDir = windir + "Sysnative\\";
        if (Directory.Exists(sysnativeDir))
        {
          path = windir + @"Sysnative\config\systemprofile\Desktop\";
          CreateDirIfNeeded(path);

          path = windir + @"Sysnative\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\";
          CreateDirTreeIfNeeded(path);

          path = windir + @"Sysnative\config\systemprofile\AppData\Roaming\Microsoft\Office\Recent\";
          CreateDirTreeIfNeeded(path);

          path = windir + @"Sysnative\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\Content.MSO\";
          CreateDirTreeIfNeeded(path);

          path = windir + @"Sysnative\config\systemprofile\Documents\";
          CreateDirTreeIfNeeded(path);
        }
        else
        {
          // Without Sysnative, redirection is turned off so the same System32 paths reach the
          // native folder. If the call throws, the catch treats this as a 32-bit OS.
          try
          {
            IntPtr ptr = IntPtr.Zero;
            bool OK = ExcelHelper.Wow64DisableWow64FsRedirection(ref ptr);
            if (OK)
            {
              Console.WriteLine("[WoW64 redirection disabled]");
              {
                // These are the same System32 paths as above; with redirection off they resolve to
                // the native folder instead of the redirected one.
                path = windir + @"System32\config\systemprofile\Desktop\";
                CreateDirIfNeeded(path);

                path = windir + @"System32\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\";
                CreateDirTreeIfNeeded(path);

                path = windir + @"System32\config\systemprofile\AppData\Roaming\Microsoft\Office\Recent\";
                CreateDirTreeIfNeeded(path);

                path = windir + @"System32\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\Content.MSO\";
                CreateDirTreeIfNeeded(path);

                path = windir + @"System32\config\systemprofile\Documents\";
                CreateDirTreeIfNeeded(path);
              }
              // Passing the saved state back restores redirection for this thread.
              bool OKrev = ExcelHelper.Wow64RevertWow64FsRedirection(ptr);
              Console.WriteLine(string.Format("[WoW64 redirection re-enabled : {0}]", OKrev ? "true" : "false"));
            }
            else
            {
              Console.WriteLine("WoW64 redirection NOT disabled!");
            }
          }
          catch
          {
            Console.WriteLine("WoW64 redirection is not possible. This must be a 32-bit OS.");
          }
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

    /// <summary>
    /// In a 64-bit process System32 is the native folder. SysWOW64 holds the 32-bit tree and is
    /// handled when it exists.
    /// </summary>
    private string CheckDirs_from64BitProcess()
    {
      try
      {
        string windir = Environment.GetEnvironmentVariable("windir");
        windir = windir.Replace(@"/", @"\");
        if (!windir.EndsWith(@"\"))
          windir += @"\";

        string path = windir + @"System32\config\systemprofile\Desktop\";
        CreateDirIfNeeded(path);

        path = windir + @"System32\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\";
        CreateDirTreeIfNeeded(path);

        path = windir + @"System32\config\systemprofile\AppData\Roaming\Microsoft\Office\Recent\";
        CreateDirTreeIfNeeded(path);

        path = windir + @"System32\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\Content.MSO\";
        CreateDirTreeIfNeeded(path);

        path = windir + @"System32\config\systemprofile\Documents\";
        CreateDirTreeIfNeeded(path);

        string sysnativeDir = windir + "SysWOW64\\";
        if (Directory.Exists(sysnativeDir))
        {
          path = windir + @"SysWOW64\config\systemprofile\Desktop\";
          CreateDirIfNeeded(path);

          path = windir + @"SysWOW64\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\";
          CreateDirTreeIfNeeded(path);

          path = windir + @"SysWOW64\config\systemprofile\AppData\Roaming\Microsoft\Office\Recent\";
          CreateDirTreeIfNeeded(path);

          path = windir + @"SysWOW64\config\systemprofile\AppData\Local\Microsoft\Windows\Temporary Internet Files\Content.MSO\";
          CreateDirTreeIfNeeded(path);

          path = windir + @"SysWOW64\config\systemprofile\Documents\";
          CreateDirTreeIfNeeded(path);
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
  }
}
