/*
 * Backs a per-session file manager rooted at a UserData folder: it hands out integer ids for
 * folders and files, lists and filters folder contents, builds the folder tree, and creates,
 * renames, deletes, copies, moves, zips and unzips entries. Callers get ids from GetFSEntryId and
 * pass them back. Every operation resolves ids to paths through GetFSEntryById, so an id is only
 * meaningful to the provider that issued it. Copy and cut go through the clipboard fields:
 * CopyToClipboard stores the selection and PasteFromClipboard snapshots it with FSEntryToPaste
 * before copying, then deletes the sources when cutting. FileTypeInfo rows map file extensions to
 * entry types and display names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using Ionic.Zip;

namespace eXPorter2Logic.fileManager
{
    public class FileSystemProvider
    {
        private Dictionary<string, int> dictFSEntryIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Next id to hand out. It only grows, so an id is never reused within one provider.
        /// </summary>
        private int nextFSEntryId = 0;
        /// <summary>
        /// Selection stored by CopyToClipboard; null or empty means nothing to paste. isCut decides
        /// whether PasteFromClipboard deletes the sources afterwards.
        /// </summary>
        private List<DirContentNode> clipboard = null;
        private bool isCut = false;

        /// <summary>
        /// The order of these rows sets the order of GetFSEntryTypeFilterList's names, and
        /// GetEntryTypeByExt returns the first row that lists the extension. The folder row has no
        /// extensions, so no extension maps to folder.
        /// </summary>
        private static readonly List<FileTypeInfo> fileTypeInfoList = new List<FileTypeInfo>
        {
            new FileTypeInfo(EFSEntryType.folder, null, false),
            new FileTypeInfo(EFSEntryType.csv, new List<string> { ".csv" }, false),
            new FileTypeInfo(EFSEntryType.excel, new List<string> { ".xlsx", ".xlsm" }, false),
            new FileTypeInfo(EFSEntryType.html, new List<string> { ".htm", ".html" }, false),
            new FileTypeInfo(EFSEntryType.image, new List<string> { ".gif", ".jpg", ".png", ".jpeg", ".bmp", ".emf", ".tiff" }, false),
            new FileTypeInfo(EFSEntryType.access, new List<string> { ".mdb", ".accdb" }, false),
            new FileTypeInfo(EFSEntryType.pdf, new List<string> { ".pdf" }, false),
            new FileTypeInfo(EFSEntryType.text, new List<string> { ".txt" }, false),
            new FileTypeInfo(EFSEntryType.xml, new List<string> { ".xml", ".xslm", ".xsl", ".xsd" }, false),
            new FileTypeInfo(EFSEntryType.zip, new List<string> { ".zip" }, false),
            
            new FileTypeInfo(EFSEntryType.exportUser, new List<string> { ".xus" }, true),
            new FileTypeInfo(EFSEntryType.exportDict, new List<string> { ".xdi" }, true),
            new FileTypeInfo(EFSEntryType.exportEP, new List<string> { ".xep" }, true),
            new FileTypeInfo(EFSEntryType.exportLP, new List<string> { ".xlp" }, true),
            new FileTypeInfo(EFSEntryType.exportDash, new List<string> { ".xda" }, true)
        };

        /// <summary>
        /// Returns display names in table order, starting with "Folder". Passing false drops the
        /// five rows flagged as export formats, leaving ten names.
        /// </summary>
        public static List<string> GetFSEntryTypeFilterList(bool includeExportFileFormats)
        {
            List<FileTypeInfo> fileTypeInfoList2 =
                includeExportFileFormats ?
                fileTypeInfoList :
                fileTypeInfoList.Where(f => !f.isExportFileFormat).ToList();

            return fileTypeInfoList2.Select(i => GetFSEntryTypeName(i.fsEntryType)).ToList();               
        }

        /// <summary>
        /// True only for the rows flagged as export formats (.xus, .xdi, .xep, .xlp and .xda
        /// types); false for any type not in the table, including unknown.
        /// </summary>
        public static bool IsExportFileFormat(EFSEntryType eFSEntryType)
        {
            return fileTypeInfoList.Where(f => f.fsEntryType == eFSEntryType && f.isExportFileFormat).Any();
        }

        /// <summary>
        /// The unknown type yields an empty string. An enum value with no case here throws, so a
        /// new EFSEntryType needs a case added.
        /// </summary>
        public static string GetFSEntryTypeName(EFSEntryType eFSEntryType)
        {
            switch (eFSEntryType)
            {
                case EFSEntryType.access:
                    return "MS Access Document";
                case EFSEntryType.csv:
                    return "CSV Document";
                case EFSEntryType.excel:
                    return "Excel Worksheet";
                case EFSEntryType.folder:
                    return "Folder";
                case EFSEntryType.html:
                    return "HTML Document";
                case EFSEntryType.image:
                    return "Image";
                case EFSEntryType.pdf:
                    return "PDF Document";
                case EFSEntryType.text:
                    return "Text Document";
                case EFSEntryType.xml:
                    return "XML Document";
                case EFSEntryType.zip:
                    return "Zip archive";

                case EFSEntryType.exportUser:
                    return "Exported Users";
                case EFSEntryType.exportDict:
                    return "Exported Dictionaries";
                case EFSEntryType.exportEP:
                    return "Exported EPs";
                case EFSEntryType.exportLP:
                    return "Exported LPs";
                case EFSEntryType.exportDash:
                    return "Exported Dashboards";
                
                case EFSEntryType.unknown:
                    return "";
                default:
                    throw new Exception("Unknown EFSEntryType type.");
            }
        }

        /// <summary>
        /// The extension must include its dot. ".CSV" is lowercased to ".csv" and returns csv,
        /// while "csv" or null returns unknown.
        /// </summary>
        public static EFSEntryType GetEntryTypeByExt(string ext)
        {
            ext = (ext ?? "").ToLower();

            foreach (FileTypeInfo fileTypeInfo in fileTypeInfoList)
            {
                if (fileTypeInfo.extList != null && fileTypeInfo.extList.Contains(ext))
                {
                    return fileTypeInfo.fsEntryType;
                }
            }

            return EFSEntryType.unknown;
        }

        public static string absRootDir
        {
            get
            {
                if (_absRootDir == null)
                {
                    // Computed once per application domain and cached. It always ends with a
                    // separator, which the Replace calls below rely on; in the form the file
                    // system gives full names (Mono's separator is /), so they compare with it.
                    _absRootDir = Path.GetFullPath(eXPorter2Configuration.FolderManager.GetAppDirectory() + "UserData\\");
                }

                return _absRootDir;
            }
        }

        private static string _absRootDir = null;

        /// <summary>
        /// The provider lives in the current HTTP session's data, so ids and the clipboard belong
        /// to one session. This needs a request context with session state enabled.
        /// </summary>
        public static FileSystemProvider instance
        {
            get
            {
                SessionData sessionData = HttpContext.Current.Session.GetData();
                return sessionData.fileSystemProvider;
            }
        }

        /// <summary>
        /// Strips at most one trailing separator: "C:\a\" becomes "C:\a", and "C:\a\\" becomes
        /// "C:\a\".
        /// </summary>
        public static string RemoveLastSlash(string absPath)
        {
            if (absPath == null)
            {
                return null;
            }

            if (absPath.EndsWith("\\") || absPath.EndsWith("/"))
            {
                absPath = absPath.Substring(0, absPath.Length - 1);
            }

            return absPath;
        }

        /// <summary>
        /// Strips at most one leading separator, either \ or /.
        /// </summary>
        public static string RemoveStartingSlash(string absPath)
        {
            if (absPath == null)
            {
                return null;
            }

            if (absPath.StartsWith("\\") || absPath.StartsWith("/"))
            {
                absPath = absPath.Substring(1);
            }

            return absPath;
        }

        /// <summary>
        /// Returns the existing id or assigns the next one. For example, the first path seen gets
        /// 0, a new path gets 1, and asking again for the first path, even with a trailing slash or
        /// different case, returns 0.
        /// </summary>
        public int GetFSEntryId(string absPath)
        {
            // One key per folder or file, in the file system's form of its full name.
            absPath = RemoveLastSlash(Path.GetFullPath(absPath));

            int fsEntryId;
            if (!dictFSEntryIds.TryGetValue(absPath, out fsEntryId))
            {
                fsEntryId = nextFSEntryId++;
                dictFSEntryIds[absPath] = fsEntryId;
            }

            return fsEntryId;
        }

        public string GetFSEntryById(int fsEntryId)
        {
            // A linear scan over all entries. Ids are unique because each comes from the counter
            // once. When nothing matches, SingleOrDefault yields a pair with a null key, which is
            // turned into NewSessionException below. A fresh session has no ids, so ids from an
            // earlier session end up there.
            var d = dictFSEntryIds.Where(d2 => d2.Value == fsEntryId).SingleOrDefault();
            string absPath = d.Key;

            if (string.IsNullOrEmpty(absPath))
            {
                throw new NewSessionException();
            }


            return absPath;
        }

        /// <summary>
        /// A null id means the root. A folder that no longer exists gives an empty list rather than
        /// an error.
        /// </summary>
        public List<DirTreeNode> GetDirs(int? dirId)
        {
            string absPath = absRootDir;

            if (dirId != null)
            {
                absPath = GetFSEntryById((int)dirId);
            }

            DirectoryInfo parentDirInfo = new DirectoryInfo(absPath);

            if (parentDirInfo.Exists)
            {
                List<DirectoryInfo> subDirInfoList = GetSubDirectories(parentDirInfo); 

                return subDirInfoList.Select(d => new DirTreeNode(d)).ToList();
            }

            return new List<DirTreeNode>();
        }

        /// <summary>
        /// Lists files first, then subfolders sorted by full path. A null id means the root, and a
        /// missing folder gives an empty list.
        /// </summary>
        public List<DirContentNode> GetDirContents(int? fsEntryId, string[] arrName, string docType)
        {//arrName - name of currently searched file/directory. Space-separated words are put into the array.
            
            string absPath = absRootDir;

            if (fsEntryId != null)
            {
                absPath = GetFSEntryById((int)fsEntryId);
            }

            DirectoryInfo parentDirInfo = new DirectoryInfo(absPath);

            if (parentDirInfo.Exists)
            {
                FileInfo[] files = parentDirInfo.GetFiles();

                List<DirectoryInfo> subDirInfoList = GetSubDirectories(parentDirInfo);

                List<DirContentNode> list = files.Select(f => new DirContentNode(f)).ToList();
                list.AddRange(subDirInfoList.Select(d => new DirContentNode(d)).ToList());

                if (arrName != null && arrName.Length > 0)
                {
                    // Each search word adds another condition, so a name must contain every word,
                    // ignoring case. For example, {"rep", "2"} keeps "Report2.csv" but drops
                    // "Report.csv".
                    IQueryable<DirContentNode> result = list.AsQueryable();

                    foreach (string s in arrName)
                    {
                        string name = s;
                        result = result.Where(d => d.name.ToLower().Contains(name.ToLower()));
                    }

                    list = result.ToList();
                }

                if (!string.IsNullOrEmpty(docType))
                {
                    // Folders always survive the type filter so the user can still navigate.
                    list = list.Where(d => d.docType == docType || d.isDir).ToList();
                }

                return list;
            }
            return new List<DirContentNode>();
        }

        /// <summary>
        /// Walks from the root and descends only into folders whose ids are in lastExpandedDirIds.
        /// An expanded folder under a collapsed parent is therefore not shown.
        /// </summary>
        public List<DirTreeNode> GetWholeDirTree(int selDirId, List<int> lastExpandedDirIds)
        {
            string absPath = absRootDir;
            absPath = RemoveLastSlash(absPath);

            DirectoryInfo parentDirInfo = new DirectoryInfo(absPath);

            List<DirTreeNode> dirTreeNodeList = new List<DirTreeNode>();

            AddBranch(parentDirInfo, dirTreeNodeList, lastExpandedDirIds);

            return dirTreeNodeList;
        }

        /// <summary>
        /// At the root, only "shared" and the folder named after the current user are visible,
        /// matched without regard to case. Every level is sorted by full path, which keeps tree and
        /// list order stable.
        /// </summary>
        private List<DirectoryInfo> GetSubDirectories(DirectoryInfo parentDirInfo)
        {
            string absParentDir = RemoveLastSlash(parentDirInfo.FullName).ToLower();
            string absRootDirCopy = RemoveLastSlash(absRootDir).ToLower();

            List<DirectoryInfo> subDirInfoList = parentDirInfo.GetDirectories().ToList();
                
            if (absParentDir == absRootDirCopy)
            {//a directory under the root directory

                subDirInfoList = subDirInfoList.Where(d => d.Name.ToLower() == "shared" || d.Name.ToLower() == Current.user.UserName.ToLower()).ToList();
            }

            subDirInfoList = subDirInfoList.OrderBy(d => d.FullName).ToList();

            return subDirInfoList;
        }

        /// <summary>
        /// Depth-first: each folder's node is added, then its visible children come right after it.
        /// The flat list thus reads in tree order, with nesting implied by position.
        /// </summary>
        private void AddBranch(DirectoryInfo parentDirInfo, List<DirTreeNode> dirTreeNodeList, List<int> lastExpandedDirIds)
        {
            List<DirectoryInfo> subDirInfoList = GetSubDirectories(parentDirInfo);

            foreach (DirectoryInfo d in subDirInfoList)
            {
                DirTreeNode node = new DirTreeNode(d);
                node.isExpanded = lastExpandedDirIds.Contains(node.fsEntryId);
                dirTreeNodeList.Add(node);

                if (node.isExpanded)
                {
                    AddBranch(d, dirTreeNodeList, lastExpandedDirIds);
                }
            }
        }

        /// <summary>
        /// Returns the root's children with every folder on the path down to dirId, dirId included,
        /// expanded and its children shown. If dirId's folder is gone, it retries with the parent
        /// until an existing folder is found; reaching a missing root gives an empty list.
        /// </summary>
        public List<DirTreeNode> GetWholeDirTree(int dirId)
        {
            string absPath = GetFSEntryById(dirId);
            absPath = RemoveLastSlash(absPath);

            DirectoryInfo dirInfo = new DirectoryInfo(absPath);

            if (!dirInfo.Exists)
            {
                bool isRootDir = DirPathsAreEqual(absPath, absRootDir);

                if (!isRootDir)
                {
                    string absParentDir = dirInfo.Parent.FullName;
                    int parentFSEntryId = GetFSEntryId(absParentDir);

                    return GetWholeDirTree(parentFSEntryId);
                }
                else
                {
                    return new List<DirTreeNode>();
                }
            }

            string absRoot = absRootDir;
            absRoot = RemoveLastSlash(absRoot);
            DirectoryInfo rootDirInfo = new DirectoryInfo(absRoot);

            // Climbs from the target to the root, so the root ends up on top of the stack. The
            // target must lie under the root, or Parent eventually becomes null.
            Stack<DirectoryInfo> dirStack = new Stack<DirectoryInfo>();

            do
            {
                dirStack.Push(dirInfo);

                if (dirInfo.FullName.ToLower() == rootDirInfo.FullName.ToLower())
                {
                    break;
                }

                dirInfo = dirInfo.Parent;
            } while (true);

            List<int> expandedDirIds = new List<int>();

            List<DirectoryInfo> dirInfoList = null;
            // Example: target root\bob\a. Popping root gives [shared, bob]. Popping bob inserts
            // its children after it: [shared, bob, a, x]. Popping a inserts its children after a.
            // Each popped folder must appear in the list built so far, so the target has to be
            // reachable through the visible root folders, or Single throws.
            while (dirStack.Any())
            {
                DirectoryInfo i_dirInfo = dirStack.Pop();
                List<DirectoryInfo> list = GetSubDirectories(i_dirInfo);

                if (dirInfoList == null)
                {
                    dirInfoList = list;
                }
                else
                {
                    DirectoryInfo expandedDirInfo = dirInfoList.Where(d => d.FullName.ToLower() == i_dirInfo.FullName.ToLower()).Single();

                    int expandedIndex = dirInfoList.IndexOf(expandedDirInfo);
                    dirInfoList.InsertRange(expandedIndex + 1, list);

                    int expandedFSEntryId = FileSystemProvider.instance.GetFSEntryId(expandedDirInfo.FullName);
                    expandedDirIds.Add(expandedFSEntryId);
                }
            }
            
            // Expansion is applied by matching node ids against the ids collected above, so the
            // ids must come from the same session provider.
            List<DirTreeNode> dirNodeList = dirInfoList.Select(d => new DirTreeNode(d)).ToList();

            var expandedDirList = dirNodeList.Where(d => expandedDirIds.Contains(d.fsEntryId)).ToList();
            foreach (var expandedDir in expandedDirList)
            {
                expandedDir.isExpanded = true;
            }

            return dirNodeList;
        }

        /// <summary>
        /// CombineWithinDir rejects names that leave the parent, such as "..\x". The new folder
        /// gets its id right away.
        /// </summary>
        public void CreateDir(string absParentDir, string newDirName)
        {
            string absDir = CombineWithinDir(absParentDir, newDirName);

            bool exists = Directory.Exists(absDir);
            if (!exists)
            {
                Directory.CreateDirectory(absDir);

                GetFSEntryId(absPath: absDir);
            }
            else
            {
                throw new Exception(string.Format("Folder '{0}' already exists.", newDirName));
            }
        }

        /// <summary>
        /// Returns the paths that could not be deleted and keeps going after a failure; an empty
        /// list means everything went. An unknown id still throws before the try and stops the
        /// loop. Folders are deleted with their whole contents.
        /// </summary>
        public List<string> Delete(List<DirContentNode> dirContentNodeList)
        {
            List<string> absPathList = new List<string>();

            if (dirContentNodeList != null)
            {
                foreach (DirContentNode dirContent in dirContentNodeList)
                {
                    string absPath = GetFSEntryById(dirContent.fsEntryId);

                    try
                    {
                        if (dirContent.isDir)
                        {
                            Directory.Delete(absPath, true);
                        }
                        else
                        {
                            File.Delete(absPath);
                        }
                    }
                    catch
                    {
                        absPathList.Add(absPath);
                    }
                }
            }

            return absPathList;
        }

        public void RenameDir(string absPath, string newName)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(absPath);

            if (!dirInfo.Exists)
            {
                throw new Exception(string.Format("Directory '{0}' does not exist.", dirInfo.Name));
            }

            // The destination is resolved inside the same parent, so a name cannot move the folder
            // elsewhere.
            string dstPath = CombineWithinDir(dirInfo.Parent.FullName, newName);
            bool pathExists = Directory.Exists(dstPath);

            if (!pathExists)
            {
                Directory.Move(dirInfo.FullName, dstPath);
            }
            else
            {
                // Here the destination exists. If the names differ only by case, as in "Docs" to
                // "docs", it is the same folder on a case-insensitive file system. It is moved
                // aside to a temporary name first and then to the new spelling.
                bool sameAsSource = (dirInfo.Name.ToLower() == newName.ToLower());

                if (sameAsSource)
                {//for directories only!
                    string absTempPath = RenameDirWithTempPath(absPath); 
                    Directory.Move(absTempPath, dstPath);
                }
                else
                {
                    throw new Exception(string.Format("Directory '{0}' already exists.", newName));
                }
            }
        }

        public void RenameFile(string absPath, string newName)
        {
            FileInfo fileInfo = new FileInfo(absPath);

            if (!fileInfo.Exists)
            {
                throw new Exception(string.Format("File '{0}' does not exist.", Path.GetFileName(absPath)));
            }

            string dstPath = CombineWithinDir(fileInfo.DirectoryName, newName);
            bool pathExists = Directory.Exists(dstPath);

            if (!pathExists)
            {
                File.Move(fileInfo.FullName, dstPath);
            }
            else
            {
                bool sameAsSource = (Path.GetFileName(absPath).ToLower() == newName.ToLower());

                if (sameAsSource)
                {
                    string absTempPath = RenameFileWithTempPath(absPath);
                    Directory.Move(absTempPath, dstPath);
                }
                else
                {
                    throw new Exception(string.Format("File '{0}' already exists.", newName));
                }
            }
        }

        /// <summary>
        /// Returns the full path of name inside absDir, or throws. The base gets a trailing
        /// separator so that "C:\U\ab" cannot pass as being inside "C:\U\a". Example with absDir
        /// "C:\U\a": "x" gives "C:\U\a\x"; "..\b" resolves to "C:\U\b" and fails the prefix check;
        /// "" or "." resolves to the folder itself and fails the length check. A rooted name
        /// replaces the base in Path.Combine and is caught the same way.
        /// </summary>
        private static string CombineWithinDir(string absDir, string name)
        {
            string absBase = Path.GetFullPath(absDir);
            if (!absBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                absBase += Path.DirectorySeparatorChar;
            }

            string absPath = Path.GetFullPath(Path.Combine(absBase, name));
            if (!absPath.StartsWith(absBase, StringComparison.OrdinalIgnoreCase) || absPath.Length <= absBase.Length)
            {
                throw new Exception(string.Format("Invalid name '{0}'.", name));
            }

            return absPath;
        }

        /// <summary>
        /// Appends a number directly to the path with no separator, trying 0 to 1000: "C:\U\Docs"
        /// becomes "C:\U\Docs0", then "C:\U\Docs1", and so on. The first free name is used for the
        /// move.
        /// </summary>
        private string RenameDirWithTempPath(string absSrcPath)
        {
            int maxIdx = 1000;
            for (int i = 0; i <= maxIdx; i++)
            {
                string absDstPath = string.Format("{0}{1}", absSrcPath, i);
                bool pathExists = Directory.Exists(absDstPath);

                if (!pathExists)
                {//path does not exist
                    Directory.Move(absSrcPath, absDstPath);
                    return absDstPath;
                }
            }

            throw new Exception("Failed when trying to create a unique new folder.");
        }

        /// <summary>
        /// Same scheme for files, with the number added after the extension: "a.csv" becomes
        /// "a.csv0".
        /// </summary>
        private string RenameFileWithTempPath(string absSrcPath)
        {
            int maxIdx = 1000;
            for (int i = 0; i <= maxIdx; i++)
            {
                string absDstPath = string.Format("{0}{1}", absSrcPath, i);
                bool pathExists = File.Exists(absDstPath);

                if (!pathExists)
                {//path does not exist
                    File.Move(absSrcPath, absDstPath);
                    return absDstPath;
                }
            }

            throw new Exception("Failed when trying to create a unique new file.");
        }

        public void CopyToClipboard(List<DirContentNode> dirContentNodeList)
        {
            CopyToClipboard(dirContentNodeList, false);
        }

        /// <summary>
        /// Only one selection is held; a new call replaces it. Passing null clears the clipboard,
        /// as PasteFromClipboard does after a cut.
        /// </summary>
        public void CopyToClipboard(List<DirContentNode> dirContentNodeList, bool isCut)
        {
            this.clipboard = dirContentNodeList;
            this.isCut = isCut;
        }

        /// <summary>
        /// Returns null after a copy, or the list of paths that failed to delete after a cut. Every
        /// entry is copied before any source is deleted, so a failed copy throws before anything is
        /// removed.
        /// </summary>
        public List<string> PasteFromClipboard(int parentDirId)
        {
            if(clipboard != null && clipboard.Count > 0)
            {
                string absParentDir = GetFSEntryById(parentDirId);

                if (isCut)
                {
                    // Only the first item's parent is compared with the target, which assumes all
                    // cut items share one folder.
                    if (DirPathsAreEqual(GetParentDirPath(clipboard[0]), absParentDir))
                    {
                        throw new Exception("Cannot move a file/directory into itself.");
                    }

                    foreach (DirContentNode node in clipboard)
                    {
                        if (node.isDir)
                        {
                            string absNode = GetFSEntryById(node.fsEntryId);
                            // Refuses when the target is the cut folder itself or lies anywhere
                            // beneath it.
                            if (IsSubDir(absNode, absParentDir))
                            {
                                throw new Exception("Cannot move a directory into one of its subdirectories.");
                            }
                        }
                    }
                }

                // Snapshots the full trees before any copying. A folder pasted into itself
                // therefore copies only what existed beforehand, not the new copy as well.
                List<FSEntryToPaste> fsEntryToPasteList = FSEntryToPaste.CreateList(clipboard, this);

                foreach (FSEntryToPaste fsEntryToPaste in fsEntryToPasteList)
                {
                    if (fsEntryToPaste.isDir)
                    {   
                        CopyDir(fsEntryToPaste, absParentDir);
                    }
                    else
                    {   
                        CopyFile(fsEntryToPaste, absParentDir);
                    }
                }

                List<string> absPathFailList = null;

                if (isCut)
                {
                    // The stored ids still resolve to the source paths, so these deletes remove
                    // the originals.
                    absPathFailList = Delete(clipboard);

                    CopyToClipboard(null); //clean the clipboard after cutting 
                }

                return absPathFailList;
            }
            else
            {
                throw new Exception("No items to paste.");
            }
        }

        public bool IsSthInClipboard()
        {
            return clipboard != null && clipboard.Count > 0;
        }

        private string GetParentDirPath(DirContentNode node)
        {
            if (node.isDir)
            {
                string absDir = GetFSEntryById(node.fsEntryId);
                return new DirectoryInfo(absDir).Parent.FullName;
            }
            else
            {
                string absFile = GetFSEntryById(node.fsEntryId);
                return Path.GetDirectoryName(absFile);
            }
        }

        /// <summary>
        /// Only a trailing separator is ignored here; the comparison is otherwise exact, including
        /// case.
        /// </summary>
        private bool DirPathsAreEqual(string absDir1, string absDir2)
        {
            absDir1 = RemoveLastSlash(absDir1);

            absDir2 = RemoveLastSlash(absDir2);

            return absDir1 == absDir2;
        }

        /// <summary>
        /// Note the argument order: true when absSubDir equals absParentDir or is found by
        /// recursing through every folder below it. This visits the whole subtree in the worst
        /// case.
        /// </summary>
        private bool IsSubDir(string absParentDir, string absSubDir)
        {
            if(DirPathsAreEqual(absParentDir, absSubDir))
            {
                return true;
            }

            DirectoryInfo parentDirInfo = new DirectoryInfo(absParentDir);

            DirectoryInfo[] subDirInfoArray = parentDirInfo.GetDirectories();

            foreach(DirectoryInfo dirInfo in subDirInfoArray)
            {
                bool success = IsSubDir(dirInfo.FullName, absSubDir);

                if (success)
                {
                    return true;
                }
            }

            return false;
        }
        
        private void CopyDir(FSEntryToPaste fsEntryToPaste, string absParentDir)
        {
            string absSrcDir = GetFSEntryById(fsEntryToPaste.fsEntryId);
            DirectoryInfo srcDirInfo = new DirectoryInfo(absSrcDir);

            if (!srcDirInfo.Exists)
            {
                throw new Exception(string.Format("Directory '{0}' does not exist.", srcDirInfo.Name));
            }

            // A name clash with an existing folder gets a numbered suffix from GenUniqueDir. The
            // contents below it are copied under their own names.
            string absDstDir = Path.Combine(absParentDir, srcDirInfo.Name);
            bool dirExists = Directory.Exists(absDstDir);

            if (dirExists)
            {
                absDstDir = GenUniqueDir(absDstDir);
            }

            ActualCopyDir(absSrcDir, absDstDir, fsEntryToPaste.subEntries);
        }

        /// <summary>
        /// Suffixes start at 1 and are added straight to the name: "Reports" becomes "Reports1",
        /// then "Reports2", up to 1001 tries. The name is only checked, not reserved.
        /// </summary>
        private string GenUniqueDir(string absPath)
        {
            int maxIdx = 1000;
            for (int i = 0; i <= maxIdx; i++)
            {
                string absPath2 = string.Format("{0}{1}", absPath, i + 1);

                bool dirExists = Directory.Exists(absPath2);
                if (!dirExists)
                {
                    return absPath2;
                }     
            }

            throw new Exception("Failed when trying to create a unique new directory.");
        }

        private void CopyFile(FSEntryToPaste fsEntryToPaste, string absParentDir)
        {
            string absSrcFile = GetFSEntryById(fsEntryToPaste.fsEntryId);

            string absDstFile = Path.Combine(absParentDir, Path.GetFileName(absSrcFile));

            if (File.Exists(absDstFile))
            {
                absDstFile = GenUniqueFile(absDstFile); 
            }

            File.Copy(absSrcFile, absDstFile);
        }

        /// <summary>
        /// Puts the number before the extension: "data.csv" becomes "data1.csv", then "data2.csv",
        /// up to 1001 tries.
        /// </summary>
        private string GenUniqueFile(string absFile)
        {
            string absDir = Path.GetDirectoryName(absFile);
            string fileNameWOExt = Path.GetFileNameWithoutExtension(absFile);
            string fileExt = Path.GetExtension(absFile);

            int maxIdx = 1000;
            for (int i = 0; i <= maxIdx; i++)
            {
                string fileName2 = string.Format("{0}{1}{2}", fileNameWOExt, i + 1, fileExt); 

                string absPath2 = Path.Combine(absDir, fileName2);

                bool fileExists = File.Exists(absPath2);
                if (!fileExists)
                {
                    return absPath2;
                }
            }
            
            throw new Exception("Failed when trying to create a unique new file.");
        }

        /// <summary>
        /// Copies the snapshot's files first, then recurses into its folders. File.Copy does not
        /// overwrite, and the names come from one source folder, so clashes arise only if the
        /// destination already holds files.
        /// </summary>
        private void ActualCopyDir(string absSrcDir, string absDstDir, List<FSEntryToPaste> fsEntryToPasteSubList)
        {
            Directory.CreateDirectory(absDstDir); //the destination directory

            foreach (FSEntryToPaste fsEntryToPaste in fsEntryToPasteSubList)
            {
                if (!fsEntryToPaste.isDir)
                {
                    string absSrcFile = GetFSEntryById(fsEntryToPaste.fsEntryId);
                    string absDstFile = Path.Combine(absDstDir, Path.GetFileName(absSrcFile));
                    File.Copy(absSrcFile, absDstFile);
                }
            }

            foreach (FSEntryToPaste fsEntryToPaste in fsEntryToPasteSubList)
            {
                if (fsEntryToPaste.isDir)
                {
                    string absSrcDir2 = GetFSEntryById(fsEntryToPaste.fsEntryId);
                    DirectoryInfo srcDirInfo2 = new DirectoryInfo(absSrcDir2);
                    string absDstDir2 = Path.Combine(absDstDir, srcDirInfo2.Name);

                    ActualCopyDir(absSrcDir2, absDstDir2, fsEntryToPaste.subEntries);
                }
            }
        }

        /// <summary>
        /// More than one item takes the parent folder's name; a single folder keeps its name; a
        /// single file drops its extension. For example, "data.csv" suggests "data.zip", or
        /// "data1.zip" if that exists. An empty list throws on the index.
        /// </summary>
        public string SuggestZipFileName(List<DirContentNode> dirContentNodeList, int parentDirId)
        {
            string absParentDir = GetFSEntryById(parentDirId);

            string proposedName;
            if (dirContentNodeList.Count > 1)
            {
                proposedName = new DirectoryInfo(absParentDir).Name;
            }
            else if (dirContentNodeList[0].isDir)
            {
                proposedName = dirContentNodeList[0].name;
            }
            else
            {
                proposedName = Path.GetFileNameWithoutExtension(GetFSEntryById(dirContentNodeList[0].fsEntryId));
            }

            proposedName += ".zip";

            string absZipPath = Path.Combine(absParentDir, proposedName);
            if (File.Exists(absZipPath))
            {
                absZipPath = GenUniqueFile(absZipPath);
            }

            return Path.GetFileName(absZipPath);
        }

        public void Zip(List<DirContentNode> dirContentNodeList, int parentDirId, string zipFileName)
        {
            string absParentDir = GetFSEntryById(parentDirId);

            // The archive name goes through CombineWithinDir, so it cannot point outside the
            // folder, and an existing archive is not overwritten.
            string absArchivePath = CombineWithinDir(absParentDir, zipFileName);
            bool archiveExists = File.Exists(absArchivePath);
            if (archiveExists)
            {
                throw new Exception(string.Format("File '{0}' already exists.", zipFileName));
            }

            ZipManager.PackFS(dirContentNodeList, absArchivePath, this);
        }

        public void Unzip(int fsEntryId, int parentDirId)
        {
            string absParentDir = GetFSEntryById(parentDirId);
            string absZipFile = GetFSEntryById(fsEntryId);

            try
            {
                ZipManager.ExtractFS(absZipFile, absParentDir, this);
            }
            catch (BadPasswordException)
            {
                throw new Exception("This archive is password-protected.");
            }
            catch (Exception e)
            {
                // Other errors are rethrown with the root path shortened, so messages show paths
                // relative to UserData.
                string msg2 = FileSystemProvider.ReplaceAbsWithRelInErrorMsg(e.Message);

                throw new Exception(msg2);
            }
        }

        /// <summary>
        /// Relies on absRootDir ending with a separator. With root "C:\App\UserData\", "Cannot find
        /// C:\App\UserData\bob\x.csv" becomes "Cannot find \bob\x.csv".
        /// </summary>
        public static string ReplaceAbsWithRelInErrorMsg(string errorMsg)
        {
            return errorMsg.Replace(absRootDir, "\\");
        }

        /// <summary>
        /// Both sides are switched to forward slashes first, so "C:\App\UserData\bob\x.csv" becomes
        /// "/bob/x.csv".
        /// </summary>
        public static string ReplaceAbsWithRel(string absPath)
        {
            return absPath.Replace("\\", "/").Replace(absRootDir.Replace("\\", "/"), "/");
        }
    }

    /// <summary>
    /// One node of the paste snapshot: an id, whether it is a folder, and for folders the entries
    /// found inside when the snapshot was taken.
    /// </summary>
    class FSEntryToPaste
    {
        public int fsEntryId;
        public bool isDir;
        public List<FSEntryToPaste> subEntries;

        /// <summary>
        /// For folders, lists files first and then subfolders, registering ids for each and
        /// recursing into them. Unlike GetSubDirectories, no root-level filter applies here.
        /// </summary>
        private FSEntryToPaste(int fsEntryId, bool isDir, FileSystemProvider fileSystemProvider)
        {
            this.fsEntryId = fsEntryId;
            this.isDir = isDir;

            subEntries = new List<FSEntryToPaste>();

            if (isDir)
            {
                string absPath = fileSystemProvider.GetFSEntryById(fsEntryId);

                var subDirs = Directory.GetDirectories(absPath);
                var subFiles = Directory.GetFiles(absPath);

                foreach (string fAbs in subFiles)
                {
                    int subFsEntryId = fileSystemProvider.GetFSEntryId(absPath: fAbs);
                    subEntries.Add(new FSEntryToPaste(subFsEntryId, false, fileSystemProvider));
                }

                foreach (string dAbs in subDirs)
                {
                    int subFsEntryId = fileSystemProvider.GetFSEntryId(absPath: dAbs);
                    subEntries.Add(new FSEntryToPaste(subFsEntryId, true, fileSystemProvider));
                }
            }
        }

        /// <summary>
        /// Builds one snapshot tree per selected item, in selection order.
        /// </summary>
        public static List<FSEntryToPaste> CreateList(List<DirContentNode> srcNodes, FileSystemProvider fileSystemProvider)
        {
            List<FSEntryToPaste> retValue = new List<FSEntryToPaste>();

            foreach (DirContentNode node in srcNodes)
            {
                retValue.Add(new FSEntryToPaste(node.fsEntryId, node.isDir, fileSystemProvider));
            }

            return retValue;
        }
    }

    /// <summary>
    /// One table row: an entry type, its lowercase extensions with dots (null for folders), and
    /// whether it is an export format.
    /// </summary>
    class FileTypeInfo
    {
        public EFSEntryType fsEntryType { get; private set; }
        public List<string> extList { get; private set; }
        public bool isExportFileFormat { get; private set; }

        public FileTypeInfo(EFSEntryType fsEntryType, List<string> extList, bool isExportFileFormat)
        {
            this.fsEntryType = fsEntryType;
            this.extList = extList;
            this.isExportFileFormat = isExportFileFormat;
        }
    }
}
