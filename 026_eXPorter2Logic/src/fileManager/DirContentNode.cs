/*
 * Builds one listing entry for a file or a directory. The id comes from FileSystemProvider by full
 * path, and a file's type comes from its extension. Directories get size 0, empty size text and
 * the folder type. docType turns the stored type into a display name through FileSystemProvider.
 */
using System;

namespace eXPorter2Logic.fileManager
{
    public class DirContentNode
    {
        public int fsEntryId;
        public string name;
        public DateTime dateModified;
        public long size;
        public string sizeStr;
        public EFSEntryType fsEntryType;
        public bool isDir;
        public bool isZip;

        public DirContentNode(System.IO.FileInfo fileInfo)
        {
            this.fsEntryId = FileSystemProvider.instance.GetFSEntryId(fileInfo.FullName);
            this.name = fileInfo.Name;
            this.dateModified = fileInfo.LastWriteTime;
            this.size = fileInfo.Length;
            this.sizeStr = GetSizeStr(this.size);
            this.fsEntryType = FileSystemProvider.GetEntryTypeByExt(fileInfo.Extension);
            this.isDir = false;
            // A file counts as zip only through the type mapped from its extension.
            this.isZip = this.fsEntryType == EFSEntryType.zip;
        }

        public DirContentNode(System.IO.DirectoryInfo directoryInfo)
        {
            this.fsEntryId = FileSystemProvider.instance.GetFSEntryId(directoryInfo.FullName);
            this.name = directoryInfo.Name;
            this.dateModified = directoryInfo.LastWriteTime;
            this.size = 0;
            this.sizeStr = "";
            this.fsEntryType = EFSEntryType.folder;
            this.isDir = true;
            this.isZip = false;
        }

        public string docType {
            get
            {
                return FileSystemProvider.GetFSEntryTypeName(this.fsEntryType);
            }
        }

        /// <summary>
        /// Turns a byte count into text with whole KB below 1 MB and one decimal above it. For
        /// example, 5000 bytes is 4 KB after integer division, and 3145728 bytes is 3072 KB, which
        /// gives "3.0 MB".
        /// </summary>
        private static string GetSizeStr(long sizeB)
        {
            // Any size up to and including 1024 bytes, 0 among them, shows as "1 KB".
            if (sizeB <= 1024)
            {
                return "1 KB";
            }
            long sizeKB = sizeB / 1024;
            if (sizeKB < 1024)
            {
                return string.Format("{0} KB",sizeKB);
            }
            // MB is computed from the already truncated KB, so leftover bytes below one KB are
            // dropped.
            double sizeMB = (double)sizeKB / (double)1024;
            if (sizeMB < 1024)
            {
                return string.Format("{0:F1} MB",sizeMB);
            }
            double sizeGB = sizeMB / (double)1024;
            if (sizeGB < 1024)
            {
                return string.Format("{0:F1} GB",sizeGB);
            }
            double sizeTB = sizeGB / (double)1024;
            return string.Format("{0:F1} TB",sizeTB);
        }
    }
}
