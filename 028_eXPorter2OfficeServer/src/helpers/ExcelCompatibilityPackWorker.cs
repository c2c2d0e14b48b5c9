/*
 * Reports whether the Excel converter excelcnv.exe is present. It resolves the Excel.Application
 * ProgIDs for versions 9 to 19 in the local machine registry to their CLSIDs, and then to the
 * LocalServer32 executables. Next to each executable it looks for an Office12 folder. Failing
 * that, it tries the default Office12 folders under both Program Files locations.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;

namespace eXPorter2OfficeServer.helpers
{
    internal class ExcelCompatibilityPackWorker
    {
        private List<String> GetOfficeAppPaths(string progID) {
            // An empty machine name opens the local machine's hive.
            using (RegistryKey rkLocalMachine = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, string.Empty)) {
                if (rkLocalMachine != null) {
                    // HKEY_CLASSES_ROOT\Excel.Application\CurVer
                    // Excel.Application.14
                    // Excel.Application.9, 10, 11, 12, 13
                    // We'll start with 9
                    List<string> localServerReferences = new List<string>();
                    // The loop covers versions 9 through 19 inclusive.
                    for (int i = 9; i < 20; i++) {
                        // For example, i = 12 gives "SOFTWARE\Classes\Excel.Application.12\CLSID".
                        string subkeyProgIdName = string.Format(@"SOFTWARE\Classes\{0}.{1}\CLSID", progID, i);
                        using (RegistryKey subkeyProgId = rkLocalMachine.OpenSubKey(subkeyProgIdName, RegistryKeyPermissionCheck.ReadSubTree)) {
                            if (subkeyProgId != null) {
                                // A null name reads the key's default value, the CLSID string.
                                object objProgLocalServerRef = subkeyProgId.GetValue(null);
                                if (objProgLocalServerRef != null) {
                                    string progLocalServerRef = objProgLocalServerRef.ToString();
                                    // Several versions can point at the same CLSID, so each CLSID
                                    // is kept once.
                                    if (localServerReferences.IndexOf(progLocalServerRef) < 0) {
                                        localServerReferences.Add(progLocalServerRef);
                                    }
                                }
                            }
                        }
                    }

                    List<string> possibles = new List<string>();

                    foreach (String localServerReference in localServerReferences) {
                        string subkeyLocalServerName = string.Format(@"SOFTWARE\Classes\CLSID\{0}\LocalServer32", localServerReference);
                        RegistryKey subkeyLocalServer = rkLocalMachine.OpenSubKey(subkeyLocalServerName, RegistryKeyPermissionCheck.ReadSubTree);
                        try {
                            if (subkeyLocalServer != null) {
                                object progLocalServerObj = subkeyLocalServer.GetValue(null);
                                if (progLocalServerObj != null) {
                                    var progLocalServer = progLocalServerObj.ToString();
                                    // Only the text before the first space is kept, which drops
                                    // any switches after the executable path.
                                    String strPossibleName = Path.GetFullPath(progLocalServer.Split(' ')[0]);
                                    // Paths that do not exist on disk are dropped.
                                    if (File.Exists(strPossibleName))
                                        possibles.Add(strPossibleName);
                                }
                            }
                        }
                        finally {
                            // This key is opened outside a using block, so it is disposed here
                            // even if a read throws.
                            if (subkeyLocalServer != null)
                                subkeyLocalServer.Dispose();
                        }
                    }
                    return possibles;
                }
            }
            // Returned only when the local machine key could not be opened.
            return null;
        }

        public bool CheckForCompatibilityPack() {
            try {
                var excelPossibleFolder = GetOfficeAppPaths("Excel.Application");
                foreach (var excelLocalServerPath in excelPossibleFolder) {
                    // The executable's directory is taken so that its parent can be searched.
                    var excelFolderInfo = new DirectoryInfo(Path.GetDirectoryName(excelLocalServerPath));
                    if (excelFolderInfo != null && excelFolderInfo.Exists) {
                        // For example, an Excel path of "...\Microsoft Office\Office14\EXCEL.EXE"
                        // leads to "...\Microsoft Office\Office12\excelcnv.exe".
                        var converterLocation = excelFolderInfo.Parent.FullName + @"\Office12\excelcnv.exe";
                        if (File.Exists(converterLocation))
                            return true;
                    }
                }

                // The fallback checks the default install folder whatever the registry returned.
                var progFiles = Environment.GetEnvironmentVariable("ProgramFiles");
                if (progFiles != null) {
                    var query = string.Format(@"{0}\Microsoft Office\Office12\excelcnv.exe", progFiles);
                    if (File.Exists(query))
                        return true;
                }

                // On a 64-bit system a 32-bit Office installs under this second folder.
                var progFilesX86 = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                if (progFilesX86 != null) {
                    var query = string.Format(@"{0}\Microsoft Office\Office12\excelcnv.exe", progFilesX86);
                    if (File.Exists(query))
                        return true;
                }
            }
            catch { }
            // Reached when nothing was found, or when any registry or file check threw.
            return false;
        }
    }
}
