/*
 * Packs file-system entries into a zip archive, and extracts an archive into a directory, with
 * Ionic.Zip; entry ids are resolved to paths through a FileSystemProvider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace eXPorter2Logic.fileManager
{
    class ZipManager
    {
        public static void PackFS(List<DirContentNode> dirContentNodeList, string absZipFile, FileSystemProvider fileSystemProvider)
        {
            using (ZipFile zip = new ZipFile(absZipFile))
            {
                foreach (DirContentNode dirContentNode in dirContentNodeList)
                {
                    if(dirContentNode.isDir)
                    {
                        string dirName = fileSystemProvider.GetFSEntryById(dirContentNode.fsEntryId);
                        // A directory is stored under the node's name inside the archive, while a
                        // file below is stored at the archive root.
                        zip.AddDirectory(dirName, dirContentNode.name);
                    }
                    else
                    {
                        string fileName = fileSystemProvider.GetFSEntryById(dirContentNode.fsEntryId);
                        zip.AddFile(fileName, "");
                    }
                }

                zip.Save();
            }
        }

        public static void ExtractFS(string absZipFile, string absParentDir, FileSystemProvider fileSystemProvider)
        {
            using (ZipFile zip = ZipFile.Read(absZipFile)) // read zip file
            {
                // The trailing separator makes the prefix test reject a sibling such as C:\out2
                // when the base is C:\out. An empty parent means the current directory.
                string baseDir = Path.GetFullPath(string.IsNullOrEmpty(absParentDir) ? "." : absParentDir);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseDir += Path.DirectorySeparatorChar;

                // Every entry is checked before anything is extracted, so a single escaping entry
                // stops the whole extraction.
                foreach (ZipEntry entry in zip)
                    CheckEntryInsideDir(entry.FileName, baseDir);

                zip.ExtractAll(absParentDir, ExtractExistingFileAction.Throw); // extract everything into folder
            }
        }

        private static void CheckEntryInsideDir(string entryName, string baseDir)
        {
            // For example, base C:\out\ and entry ../x.txt resolve to C:\x.txt, which fails the
            // case-insensitive prefix test and throws IOException.
            string targetPath = Path.GetFullPath(Path.Combine(baseDir, entryName));
            if (!targetPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Zip entry '" + entryName + "' lies outside the target directory.");
        }
    }
}
