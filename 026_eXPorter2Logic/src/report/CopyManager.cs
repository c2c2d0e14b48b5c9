/*
 * Finds export files a report has already written to disk, copies chosen ones into another user's
 * area, and reads whether a user wants such copies. GetEPRelFilePathsFromHD builds one expected
 * path for each configured format whose folder lies outside the shared user-data area, and keeps
 * only the paths that exist. ActualCopyFiles takes that list, optionally filtered by position, and
 * copies each file to the path FolderUtils derives for the target user. The file-system work in
 * both runs inside an Impersonator scope. WantToCopyEPFiles reads the user's stored copy
 * preference for a report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.IO;
using System.Web.UI;
using System.Web;
using System.Resources;


using Microsoft.Win32;
using eXPorter2Logic.sql;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Configuration;

namespace eXPorter2Logic.report
{
    public class CopyManager
    {
        public static List<string> GetEPRelFilePathsFromHD(int idReport, string epName, string dictName)
        {
            var options = reportExport.CExportReportManager.GetEPOptions(idReport, epName, dictName).Copy();
            return GetEPRelFilePathsFromHD(options);
        }

        public static List<string> GetEPRelFilePathsFromHD(EPExportOptions options)
        {
            // Null options give null rather than an empty list, so callers must tell "no options"
            // apart from "no files found".
            if(options != null)
            {
                using (new Impersonator())
                {
                    List<string> relFiles = new List<string>();

                    // Each format is checked on its own and is skipped when its options are
                    // missing or its folder is in the shared area. Existence is tested on the
                    // absolute path from FolderManager, but the relative path is what gets
                    // returned.
                    if (options.accessOptions != null && !IsSharedFolder(options.accessOptions.destFolder))
                    {
                        // The Access extension follows the 2007 format flag: true gives ".accdb",
                        // false gives ".mdb".
                        string ext = options.accessOptions.use2007FileFormat ? ".accdb" : ".mdb";
                        string path = MakePath(options.accessOptions.destFolder, options.accessOptions.databaseName, ext);
                        if (File.Exists(FolderManager.GetAbsolutePath(path)))
                        {
                            relFiles.Add(path);
                        }
                    }

                    if (options.csvOptions != null && !IsSharedFolder(options.csvOptions.destFolder))
                    {
                        string path = MakePath(options.csvOptions.destFolder, options.csvOptions.fileName, ".csv");
                        if (File.Exists(FolderManager.GetAbsolutePath(path)))
                        {
                            relFiles.Add(path);
                        }
                    }

                    if (options.excelOptions != null && !IsSharedFolder(options.excelOptions.destFolder))
                    {
                        // Excel files use ".xlsm" when macros are allowed and ".xlsx" otherwise.
                        string path = MakePath(options.excelOptions.destFolder, options.excelOptions.workbookName, options.excelOptions.allowMacros ? ".xlsm" : ".xlsx");
                        if(File.Exists(FolderManager.GetAbsolutePath(path)))
                        {
                            relFiles.Add(path);
                        }
                    }

                    if (options.htmlOptions != null && !IsSharedFolder(options.htmlOptions.destFolder))
                    {
                        string path = MakePath(options.htmlOptions.destFolder, options.htmlOptions.fileName, ".html");
                        if (File.Exists(FolderManager.GetAbsolutePath(path)))
                        {
                            relFiles.Add(path);
                        }
                    }

                    if (options.textOptions != null && !IsSharedFolder(options.textOptions.destFolder))
                    {
                        // The text format appends its configured fileExt exactly as given;
                        // MakePath adds no dot before it.
                        string path = MakePath(options.textOptions.destFolder, options.textOptions.fileName, options.textOptions.fileExt);
                        if (File.Exists(FolderManager.GetAbsolutePath(path)))
                        {
                            relFiles.Add(path);
                        }
                    }

                    if (options.xmlOptions != null && !IsSharedFolder(options.xmlOptions.destFolder))
                    {
                        string path = MakePath(options.xmlOptions.destFolder, options.xmlOptions.fileName, ".xml");
                        if (File.Exists(FolderManager.GetAbsolutePath(path)))
                        {
                            relFiles.Add(path);
                        }
                    }

                    // Found paths come in the order Access, CSV, Excel, HTML, text, XML, and
                    // ActualCopyFiles selects files by their position in this list.
                    return relFiles;
                }
            }

            return null;
        }

        private static bool IsSharedFolder(string relFolder)
        {
            // Backslashes become forward slashes and case is ignored, so "\UserData\Shared\x"
            // matches. The trailing slash in the prefix means the bare folder "/userdata/shared"
            // does not match.
            relFolder = relFolder.Replace("\\", "/").ToLower();
            return relFolder.StartsWith("/userdata/shared/");
        }

        /// <summary>
        /// A folder ending in a slash gets the filename and extension; otherwise
        /// folder, "/", filename and extension are joined.
        /// </summary>
        public static string MakePath(string folder, string filename, string ext)
        {
            // Example: ("out/", "rep", ".csv") and ("out", "rep", ".csv") both give "out/rep.csv";
            // a trailing backslash is kept as the separator.
            if (folder.EndsWith("\\") || folder.EndsWith("/"))
            {
                return folder + filename + ext;
            }
            else
            {
                return folder + "/" + filename + ext;
            }
        }

        public static void ActualCopyFiles(int idReport, List<string> relFilePaths, List<int> fileIndices, string userName)
        {
            using (new Impersonator())
            {
                for (int i = 0; i < relFilePaths.Count; i++)
                {
                    // A null fileIndices copies every path; otherwise only the positions listed in
                    // it are copied, and listed positions past the end of the list match nothing.
                    if (fileIndices == null || fileIndices.IndexOf(i)>=0)
                    {
                        string filePath = relFilePaths[i];

                        string absSrcFilePath = FolderManager.GetAbsolutePath(filePath);

                        string absDestFilePath = FolderManager.GetAbsolutePath(eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(filePath, userName));
                        string destFolder = Path.GetDirectoryName(absDestFilePath);

                        // The target folder tree is created first so File.Copy has a directory to
                        // write into.
                        if (!Directory.Exists(destFolder))
                        {
                            FolderManager.CreateDirectoryTree(destFolder);
                        }

                        // When source and target resolve to the same path (compared
                        // case-insensitively) the copy is skipped; otherwise an existing target
                        // file is overwritten.
                        if (absSrcFilePath.ToLower() != absDestFilePath.ToLower())
                        {
                            File.Copy(absSrcFilePath, absDestFilePath, true);
                        }
                    }
                }
            }
            return;
        }

        public static bool? WantToCopyEPFiles(string userName, int idReport)
        {
            using (var ad = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.UserReportPreferencesTableAdapter>())
            {
                // Returns the copy flag of the first preference row for this user and report, or
                // null when no such row is stored.
                var dt = ad.GetData(userName, idReport);

                if (dt.Count > 0)
                {
                    return dt[0].copy;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
