/*
 * Copies the chooser page's query-string values into public fields. Gather stores each value only
 * when it is present and not blank, so missing values keep their defaults: null, or false for
 * chooseFolder. back is the only required value. Without it Gather returns false after
 * fsEntryType, folder and file have already been set, and before path and chooseFolder are read.
 */
using System;
using System.Web;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class ChooseAnyFileAdminParams : eXPorter2WebApplication.IGather
    {
        public EFSEntryType? fsEntryType = null;
        public string folder;
        public string file;
        public string back;
        public string path;
        public bool chooseFolder;

        /// <summary>
        /// Has initialized data
        /// </summary>
        /// <returns></returns>
        public bool Gather()
        {
            // A missing fsEntryType becomes an empty string and is skipped. A value that ParseInt
            // cannot turn into a number also leaves fsEntryType null.
            string strFsEntryType = (WebUtils.Request("fsEntryType") ?? "").Trim();
            if (!String.IsNullOrEmpty(strFsEntryType))
            {
                int? iFsEntryType = Utils.ParseInt(strFsEntryType);
                if (iFsEntryType.HasValue)
                {
                    this.fsEntryType = (EFSEntryType)iFsEntryType.Value;
                }
            }

            // Only to return to last folder
            string strFolder = WebUtils.Request("folder");
            // Whitespace-only values are ignored, but accepted values are stored as sent, without
            // trimming.
            if (strFolder != null && strFolder.Trim() != String.Empty)
            {
                this.folder = strFolder;
            }

            // If a file is chosen, that's the thing to do
            string strFile = WebUtils.Request("file");
            if (strFile != null && strFile.Trim() != String.Empty)
            {
                this.file = strFile;
            }

            string strBack = WebUtils.Request("back");
            if (strBack != null && strBack.Trim() != String.Empty)
            {
                this.back = strBack;
            }
            else
            {
                // Returning here leaves path and chooseFolder unread even when the request
                // contains them.
                return false;
            }

            string strPath = WebUtils.Request("path");
            if (strPath != null && strPath.Trim() != String.Empty)
            {
                this.path = strPath;
            }

            string strChooseFolder = WebUtils.Request("chooseFolder");
            if (strChooseFolder != null && strChooseFolder.Trim() != String.Empty)
            {
                // Only the exact text "1" gives true, so "0", "yes" and " 1" all give false.
                this.chooseFolder = strChooseFolder == "1";
            }

            return true;
        }
    }
}
