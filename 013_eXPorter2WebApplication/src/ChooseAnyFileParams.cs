/*
 * Copies the request's file-chooser settings, including an optional file extension, into public
 * fields and tells the caller whether the mandatory return point is present. Callers run Gather
 * first and read the fields afterwards. Any field whose parameter is absent keeps its default
 * value.
 */
using System;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;
using eXPorter2Configuration;

namespace eXPorter2WebApplication
{
    public class ChooseAnyFileParams : IGather
    {
        public string extension; //extensión de archivo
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
        /// A field is assigned only when its request value is non-blank. When back is missing or
        /// blank, the method returns false at once, before path and chooseFolder are read. Fields
        /// assigned before that point keep their new values.
        /// </summary>
        public bool Gather()
        {
            string fsEntryTypeStr = (WebUtils.Request("fsEntryType") ?? "").Trim();
            if (!string.IsNullOrEmpty(fsEntryTypeStr))
            {
                // When the text is not an integer, fsEntryType stays null.
                int? fsEntryTypeInt = fsEntryTypeStr.ParseInt();
                if (fsEntryTypeInt.HasValue)
                    fsEntryType = (EFSEntryType)fsEntryTypeInt.Value;
            }

            string extension = WebUtils.Request("extension");
            // The value is stored as received, so surrounding spaces are kept even though the test
            // ignores them.
            if (extension != null && extension.Trim() != string.Empty)
                this.extension = extension;

            string folder = WebUtils.Request("folder");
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
            // true only for exactly "1"; for example, "yes" or "0" give false.
            if (chooseFolder != null && chooseFolder.Trim() != string.Empty)
                this.chooseFolder = chooseFolder == "1";

            return true;
        }
    }
}
