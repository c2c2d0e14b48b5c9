/*
 * Reads the file-chooser settings from the current request into public fields and reports whether
 * the required return point was supplied. Gather has to run before the fields are read; until then
 * they keep their defaults, which are null, or false for chooseFolder.
 */
using System;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;
using eXPorter2Configuration;

namespace eXPorter2WebApplication
{
    public class ChooseAnyFileDashParams : IGather
    {
        public EFSEntryType? fsEntryType = null; //puede ser ninguno
        public string folder; //nombre de la carpeta a listar
        public string file; //nombre del archivo

        //punto de retorno:
        //"FI" = file import
        //"S2FI" = step2
        public string back;

        public string path;

        public bool chooseFolder;

        /// <summary>
        /// Only a non-blank request value overwrites a field, so a missing or whitespace-only
        /// parameter leaves that field unchanged. The method returns false only when back is
        /// missing or blank, and in that case it stops before reading path and chooseFolder.
        /// </summary>
        public bool Gather()
        {
            string fsEntryTypeStr = (WebUtils.Request("fsEntryType") ?? "").Trim();
            if (!string.IsNullOrEmpty(fsEntryTypeStr))
            {
                // A value that does not parse as an integer leaves fsEntryType null.
                int? fsEntryTypeInt = fsEntryTypeStr.ParseInt();
                if (fsEntryTypeInt.HasValue)
                    fsEntryType = (EFSEntryType)fsEntryTypeInt.Value;
            }

            string folder = WebUtils.Request("folder");
            // The check trims, but the untrimmed value is stored, so " docs " keeps its spaces.
            if (folder != null && folder.Trim() != string.Empty)
                this.folder = folder;

            string file = WebUtils.Request("file");
            if (file != null && file.Trim() != string.Empty)
                this.file = file;

            string back = WebUtils.Request("back");
            if (back != null && back.Trim() != string.Empty)
                this.back = back;
            else
                return false;

            string path = WebUtils.Request("path");
            if (path != null && path.Trim() != string.Empty)
                this.path = path;

            string chooseFolder = WebUtils.Request("chooseFolder");
            // Only "1" gives true; any other non-blank value, such as "true", gives false.
            if (chooseFolder != null && chooseFolder.Trim() != string.Empty)
                this.chooseFolder = chooseFolder == "1";

            return true;
        }
    }
}
