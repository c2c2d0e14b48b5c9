/*
 * Describes one directory as a tree-view node. It holds the id from FileSystemProvider, an address
 * made relative to the root, the parent's id, a leaf flag and the depth below the absolute root.
 */
using System;
using System.IO;
using System.Linq;

namespace eXPorter2Logic.fileManager
{
    public class DirTreeNode
    {
        public int fsEntryId;
        public string name;
        public string address;
        public int? parentDirId;
        public bool isLeaf;
        public int level;
        public bool isExpanded;

        public DirTreeNode(System.IO.DirectoryInfo directoryInfo) : this(directoryInfo, false)
        {
            
        }

        public DirTreeNode(System.IO.DirectoryInfo directoryInfo, bool isExpanded)
        {
            this.fsEntryId = FileSystemProvider.instance.GetFSEntryId(directoryInfo.FullName);
            this.name = directoryInfo.Name;
            this.address = FileSystemProvider.ReplaceAbsWithRel(directoryInfo.FullName);
            this.parentDirId = FileSystemProvider.instance.GetFSEntryId(directoryInfo.Parent.FullName);
            // A directory with no subdirectories is a leaf.
            this.isLeaf = !directoryInfo.GetDirectories().Any();
            // Depth is the difference in path segment counts. For example, a root "C:\data" (2
            // parts) and "C:\data\a\b" (4 parts) give level 2.
            this.level = directoryInfo.FullName.Split(Path.DirectorySeparatorChar).Length - FileSystemProvider.absRootDir.Split(Path.DirectorySeparatorChar).Length;
            this.isExpanded = isExpanded;

            int idFsEntryAbsRoot = FileSystemProvider.instance.GetFSEntryId(FileSystemProvider.absRootDir);
            // A directory directly under the absolute root ends up with no parent id.
            if (this.parentDirId==idFsEntryAbsRoot && this.parentDirId.HasValue)
            {
                this.parentDirId = null; //js works better with null or undefined
            }
        }
    }
}
