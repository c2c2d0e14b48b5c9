using eXPorter2Configuration;
using eXPorter2DataRepo;
using eXPorter2Utils;
using eXPorter2Worker.reportExport;
using System.Web;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Unzips the zip file with script "insertData_..." and returns the folder holding the SQL scripts.
    /// </summary>
    class DemoInsertDataProvider
    {
        private string relFilePath;
        /// <summary>
        /// Stays null until the first GetScriptDetails call. After that every call reuses the same
        /// extracted folder.
        /// </summary>
        string tmpDir = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="relFilePath"></param>
        public DemoInsertDataProvider(string relFilePath)
        {
            this.relFilePath = relFilePath;
        }

        /// <summary>
        /// Returns the folder with extracted content.
        /// </summary>
        /// <returns></returns>
        public string GetScriptFolder()
        {
            if (tmpDir == null)
            {
                tmpDir = ExtractInsertDataZipFile();
            }
            return tmpDir;
        }

        /// <summary>
        /// Extracts the zip file with the script add to the temp folder, returning the temp folder.
        /// </summary>
        /// <returns></returns>
        private string ExtractInsertDataZipFile()
        {
            // A new temporary folder is created for each extraction.
            string tmpExtractDir = TempUtils.GetTemporaryFolder(true);
            string zipAbsPath = FolderManager.GetAbsolutePath(relFilePath);
            ZipManager.Extract(zipAbsPath, tmpExtractDir);
            return tmpExtractDir;
        }

    }
}
