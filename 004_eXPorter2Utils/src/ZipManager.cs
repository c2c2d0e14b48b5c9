/*
 * Creates zip archives from files and folder trees with SharpZipLib, and extracts archives into a
 * folder. PackPaths takes each path in turn: a folder becomes a folder entry plus its files and
 * subfolders, added recursively; a file becomes one entry at the archive root; anything else is
 * skipped. Entry names are built from folder and file names only, joined by backslashes, so the
 * archive holds relative paths. Extract checks that each entry resolves inside the destination
 * before creating anything for it.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace eXPorter2Utils
{
    public class ZipManager
    {
        /// <summary>
        /// Level 5 on the 0 to 9 scale balances speed and size and is used by PackPaths. PackFiles
        /// takes its own level parameter, which hides this field.
        /// </summary>
        private static int compressionLevel = 5;

        public static bool PackPaths(string[] paths, string destFilePath)
        {
            // File.Create overwrites any existing archive at destFilePath. Failures surface as
            // exceptions; the method returns true otherwise.
            using (ZipOutputStream s = new ZipOutputStream(File.Create(destFilePath)))
            {
                s.SetLevel(compressionLevel);

                foreach (string path in paths)
                {
                    if (Directory.Exists(path))
                        AddFolderToZip(s, string.Empty, path);
                    else if (File.Exists(path))
                        AddFilesToZip(s, string.Empty, new string[] { path });
                }

                s.Finish();
                s.Close();
            }

            return true;
        }

        private static string GetFolderName(string folder)
        {
            // Takes the last non-empty backslash-separated piece, so "C:\data\reports\" and
            // "C:\data\reports" both give "reports". Forward slashes are not split on.
            string[] parts = folder.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            return parts[parts.Length - 1];
        }

        private static void AddFolderToZip(ZipOutputStream s, string parentDirs, string folder)
        {
            // The prefix grows by one folder name per recursion level: packing C:\data gives
            // "data\" and then "data\sub\", and everything inside is named under it.
            parentDirs = parentDirs + GetFolderName(folder) + "\\";

            // Add an entry for this folder.
            ZipEntry entry = new ZipEntry(parentDirs);
            DirectoryInfo di = new DirectoryInfo(folder);
            entry.ExternalFileAttributes = (int)di.Attributes;
            entry.DateTime = DateTime.Now;
            // The trailing separator in the name marks this entry as a folder, and it carries no
            // data.
            s.PutNextEntry(entry);

            // Add all the files.
            string[] filenames = Directory.GetFiles(folder);
            AddFilesToZip(s, parentDirs, filenames);

            // Recurse for nested folders.
            string[] folders = Directory.GetDirectories(folder);
            foreach (string f in folders)
                AddFolderToZip(s, parentDirs, f);
        }

        private static void AddFilesToZip(ZipOutputStream s, string parentDirs, string[] filenames)
        {
            // One 4 KB buffer is reused for every file in this call.
            byte[] buffer = new byte[4096];
            foreach (string file in filenames)
            {
                // Using GetFileName makes the result compatible with XP
                // as the resulting path is not absolute.
                ZipEntry entry = new ZipEntry(parentDirs + Path.GetFileName(file));
                FileInfo fi = new FileInfo(file);
                // Files that no longer exist are skipped and get no entry.
                if (fi != null && fi.Exists)
                {
                    entry.ExternalFileAttributes = (int)fi.Attributes;
                    entry.DateTime = DateTime.Now;
                    s.PutNextEntry(entry);

                    // Open the file to compress
                    using (FileStream fs = File.OpenRead(file))
                    {
                        // Transfer the file to the Zip file
                        int sourceBytes;
                        do
                        {
                            // The last Read returns 0 and writes nothing, which ends the loop. The
                            // entry's data closes at the next PutNextEntry or at Finish.
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
            }
        }

        private static bool PackFiles(string[] files, string destFilePath, int compressionLevel)
        {
            using (ZipOutputStream s = new ZipOutputStream(File.Create(destFilePath)))
            {
                s.SetLevel(compressionLevel);
                // Places each file at the archive root under its bare file name, at the given
                // level.
                AddFilesToZip(s, string.Empty, files);

                s.Finish();
                s.Close();
            }

            return true;
        }

        public static void Extract(string zipFilePath, string destFolderPath)
        {
            // The resolved destination, or the current directory with a trailing separator when
            // none is given; every entry is checked against this prefix.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(destFolderPath) ? "." + Path.DirectorySeparatorChar : destFolderPath);

            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Entry names are appended to destFolderPath directly, so it needs a trailing
                    // separator: "C:\out\" plus "a\b.txt" gives "C:\out\a\b.txt".
                    string srcFilePath = destFolderPath + theEntry.Name;
                    string fullPath = Path.GetFullPath(string.IsNullOrEmpty(destFolderPath) ? "." + Path.DirectorySeparatorChar + theEntry.Name : srcFilePath);
                    // GetFullPath resolves ".." segments before the case-insensitive prefix check,
                    // so an entry such as "..\x.txt" throws here instead of being written above
                    // the destination.
                    if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        throw new InvalidDataException("Zip entry '" + theEntry.Name + "' is outside the destination folder.");

                    // A folder entry ends with a separator, which gives an empty file name, so
                    // only its directory is created.
                    string directoryName = Path.GetDirectoryName(srcFilePath);
                    string fileName = Path.GetFileName(srcFilePath);

                    // Create Directory.
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);

                    if (fileName != String.Empty)
                    {
                        // Write File.
                        using (FileStream streamWriter = File.Create(srcFilePath))
                        {
                            int size = 2048;
                            byte[] data = new byte[size];
                            while (true)
                            {
                                // Read returns the current entry's decompressed bytes and returns
                                // 0 at the end of that entry, not of the archive.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                    streamWriter.Write(data, 0, size);
                                else
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}
