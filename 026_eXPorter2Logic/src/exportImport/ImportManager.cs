/*
 * Base class for importers that opens an uploaded export package. LoadXmlDoc impersonates while it
 * unzips the temporary upload into a new temporary folder, then loads data.xml from that folder
 * and records the folder in importSettings.tmpDir. It returns the document only when the eXPorter
 * root carries a version attribute and both that version and the app version parse. An export from
 * a newer version still loads, and only sets a warning.
 */
using eXPorter2Configuration;
using eXPorter2DataAccess;
using System;
using System.IO;
using System.Xml;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    public abstract class ImportManager
    {
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("ImportManager", key);
        }

        protected static XmlDocument LoadXmlDoc(ImportSettings importSettings)
        {
            // Cleared first so that a warning from an earlier load does not carry over to this
            // one.
            importSettings.warningMsg = null;
            using (new Impersonator())
            {
                if (File.Exists(importSettings.absTempFilePath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the package are
                    // not fetched while loading.
                    xmlDoc.XmlResolver = null;
                    string absoluteTmpImportFolder = TempUtils.GetTemporaryFolder(true);
                    ZipManager.Extract(importSettings.absTempFilePath, absoluteTmpImportFolder);
                    // The file name is appended directly, so the temporary folder path must end
                    // with a separator.
                    xmlDoc.Load(String.Format("{0}data.xml", absoluteTmpImportFolder));
                    // tmpDir is set before the version checks, so it points at the extracted
                    // folder even when the method later returns null.
                    importSettings.tmpDir = absoluteTmpImportFolder;

                    XmlNode eXPorterRoot = xmlDoc.SelectSingleNode("eXPorter");
                    if (eXPorterRoot != null)
                    {
                        XmlAttribute xmlAttVersion = eXPorterRoot.Attributes["version"];
                        if (xmlAttVersion != null)
                        {
                            string importedVersion = xmlAttVersion.Value;
                            string appVersion = InstallManager.appVersion; // current app version
                            // Both strings go through the same parser, so the two versions are
                            // compared as whole numbers on one scale.
                            int? intImportedVersion = InstallManagerSqlServer.ParseDBVersion(importedVersion);
                            int? intAppVersion = InstallManagerSqlServer.ParseDBVersion(appVersion);
                            if (intImportedVersion != null && intAppVersion != null)
                            {
                                // A strictly greater export version only sets warningMsg, and the
                                // document is still returned; an equal or older version gives no
                                // warning.
                                if (intImportedVersion > intAppVersion)
                                {
                                    importSettings.warningMsg = String.Format(GetResourceText("ExporterNewerVersionWarn"), Common.GetAppName(), importedVersion);
                                }
                                return xmlDoc;
                            }
                        }
                    }
                }
            }
            // Null covers a missing upload, a missing eXPorter root, a missing version attribute,
            // or a version that does not parse.
            return null;
        }
    }
}
