/*
 * Builds zip archives with DotNetZip. Each method creates a ZipFile bound to destFilePath, adds
 * entries at the archive root and writes everything with Save. PackFolder adds a whole folder
 * tree; PackFile wraps PackFiles for a single file.
 */
using System;
using System.Collections.Generic;
using Ionic.Zip;

namespace eXPorter2Utils
{
    public class ZipManagerIonic
    {
        public static void PackFolder(String folder, String destFilePath)
        {
            using (ZipFile zip = new ZipFile(destFilePath))
            {
                // The empty path puts the folder's contents at the archive root, not inside a
                // folder entry named after it.
                zip.AddDirectory(folder, "");
                zip.Save();
            }
        }

        public static void PackFile(String filePath, String destFilePath)
        {
            PackFiles(new List<String>() { filePath }, destFilePath);
        }

        public static void PackFiles(List<String> filePaths, String destFilePath)
        {
            using (ZipFile zip = new ZipFile(destFilePath))
            {
                foreach (String filePath in filePaths)
                {
                    // The empty path strips each source folder, so every file lands at the root
                    // under its own name.
                    zip.AddFile(filePath, "");
                }
                zip.Save();
            }
        }
    }
}
