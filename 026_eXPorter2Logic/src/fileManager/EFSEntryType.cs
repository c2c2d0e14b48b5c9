/*
 * Kinds of file system entries: folders, file formats, export types, and unknown.
 */
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2Logic.fileManager
{
    public enum EFSEntryType
    {
        folder, csv, html, image, access, excel, pdf, text, xml, zip, 
        exportUser, exportDict, exportEP, exportLP, exportDash, unknown
    }
}
