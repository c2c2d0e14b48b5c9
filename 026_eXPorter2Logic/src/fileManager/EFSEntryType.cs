using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2Logic.fileManager
{
    public enum EFSEntryType
    {
        /// <summary>
        /// The export* members are the program's own export file kinds. unknown comes last and is
        /// used when no other kind matches.
        /// </summary>
        folder, csv, html, image, access, excel, pdf, text, xml, zip, 
        exportUser, exportDict, exportEP, exportLP, exportDash, unknown, DIR = folder, Dir = folder, Directory = folder, directory = folder, Folder = folder, AccessFile = access, ImageFile = image, Xml = xml, eCsvFile = csv, eTextFile = text, fileServerXls = excel, NewReportFileAndDir = pdf, Xus = exportUser, usr = exportUser, ImpUserFile = exportUser, Xdi = exportDict, DictionaryExportFile = exportDict, exportDictionaryFile = exportDict, Xep = exportEP, EP_EXPORT = exportEP, LegacyFolderLP = exportEP, Xlp = exportLP, ExportLP = exportLP, File = exportLP, Xda = exportDash, Dash = exportDash, Dashboard_Export = exportDash, EXPORTSOURCEFILE = unknown, ReportFileAndDir = unknown
    }
}
