/*
 * Serves JSON to a browser-side file grid: it lists a folder's contents page by page, runs file
 * commands (new folder, rename, delete, copy, cut, paste, zip, unzip, drag-drop, choose) and saves
 * uploads. ProcessRequest stores the request and response in fields and then picks one branch from
 * query flags. Each branch reads its parameters, calls FileSystemProvider.instance and writes one
 * JSON object, mostly shaped {files:[{errMsg,...}]}. Commands that act on "the selection" rebuild
 * it with GetSelectedContentNodes from the grid's filter and checkbox parameters, so a command
 * must carry the same filter and selection the grid showed. A NewSessionException from any step is
 * answered by WriteResponse_SessionExpired with status 419 instead of the normal JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using eXPorter2Utils;
using eXPorter2DataRepo;
using eXPorter2Common;
using System.Linq.Dynamic.Core;
using eXPorter2Configuration;
using System.Web.Services;
using System.Web.Script.Serialization;
using eXPorter2Worker;
using System.Text;
using System.IO;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication.WebLogic;
using System.Web.SessionState;
using System.Security.Cryptography;
using eXPorter2Logic;

namespace eXPorter2WebApplication.controls
{
    /// <summary>
    /// Implementing IRequiresSessionState gives this handler read/write access to session state.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

    public class JsonFSContents : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Set at the start of every ProcessRequest call and read by every other instance method,
        /// so nothing else may run before ProcessRequest assigns them; this per-request state is
        /// why IsReusable returns false.
        /// </summary>
        private HttpRequest Request;
        private HttpResponse Response;

        /// <summary>
        /// The flags are tested in order getContents, isCmd, upload, so only the first one equal to
        /// "1" runs. A request with none of them gets an empty body that still carries the JSON
        /// content type.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            Request = context.Request;
            Response = context.Response;
            Response.ContentType = "application/json";
            if (Request["getContents"] == "1")
                ProcessRequest_Contents();
            else if (Request["isCmd"] == "1")
                ProcessRequest_Cmd();
            else if (Request["upload"] == "1")
                ProcessRequest_Upload();
        }

        /// <summary>
        /// Returning false makes ASP.NET use a fresh instance for each request, so the Request and
        /// Response fields are never shared between requests.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// The URL ends with an empty fsEntryId so the caller can append the folder id, for example
        /// ...fsEntryId=42.
        /// </summary>
        public static string GetRedirectAddress_Contents()
        {
            return "~/controls/JsonFSContents.ashx?getContents=1&fsEntryId=";
        }

        /// <summary>
        /// Base URL for commands; the caller adds cmd, dirId and any command-specific parameters.
        /// </summary>
        public static string GetRedirectAddress_Cmd()
        {
            return "~/controls/JsonFSContents.ashx?isCmd=1";
        }

        /// <summary>
        /// Upload URL; the caller adds fsEntryId for the target folder.
        /// </summary>
        public static string GetRedirectAddress_Upload()
        {
            return "~/controls/JsonFSContents.ashx?upload=1";
        }

        /// <summary>
        /// Saves the first posted file into the folder identified by fsEntryId, then writes a fixed
        /// JSON reply. Nothing is saved when the id does not parse or the file is empty, yet the
        /// same reply is still written.
        /// </summary>
        private void ProcessRequest_Upload()
        {
            int? fsEntryId = Utils.ParseInt(Request["fsEntryId"]);
            HttpPostedFile file = Request.Files[0];
            if (fsEntryId.HasValue && file != null && file.ContentLength > 0)
            {
                // Maps the numeric entry id to the folder's path on disk.
                string path = FileSystemProvider.instance.GetFSEntryById(fsEntryId.Value);
                // Keeps only the file-name part of the client-supplied name, so "C:\docs\a.txt"
                // becomes "a.txt" and the file lands directly inside the target folder.
                string filename = Path.GetFileName(file.FileName);
                string fileLocation = Path.Combine(path, filename);
                file.SaveAs(fileLocation);
            }

            // NOTE multiple instances of metro ui framework on IE browser,
            // clashes with Jquery File Upload
            if (Request.Browser.Browser == "IE" &&
                Request.Browser.MajorVersion < 10)
            {
                // Returning here leaves the response body empty for those browsers.
                return;
            }

            //JSON schema sent by the server as a response after upload is successful
            var jsonObj = new
                            {
                                files = new object[]
                                          {
                                              new 
                                                  {

                                                  }
                                          }
                            };

            // Serializes to {"files":[{}]}: one empty entry, with no error field, whether or not a
            // file was saved.
            var js = new JavaScriptSerializer();

            string returnJson = js.Serialize(jsonObj);

            Response.Write(returnJson);
        }

        /// <summary>
        /// Reads the grid's paging, sorting, filter and selection parameters and delegates to
        /// WriteResponse_Contents. page and rows go through int.Parse, so a missing or non-numeric
        /// value throws; only NewSessionException is caught here.
        /// </summary>
        private void ProcessRequest_Contents()
        {
            try
            {
                // Get parameter values from the URL.
                string sidx = Request["sidx"];
                string sord = Request["sord"];
                var page = int.Parse(Request["page"]);
                var rows = int.Parse(Request["rows"]);
                var fsEntryId = Utils.ParseInt(Request["fsEntryId"]);
                var nameStr = (Request["name"] ?? "").Trim();
                // An absent docType becomes the empty string before it is passed to the search.
                var docType = Request["docType"] ?? "";

                bool? searchChecked;
                // Checked is tri-state: "1" keeps only checked rows, "0" keeps only unchecked
                // rows, and any other value or absence turns the selection filter off.
                if (Request["Checked"] == "1")
                {
                    searchChecked = true;
                }
                else if (Request["Checked"] == "0")
                {
                    searchChecked = false;
                }
                else
                {
                    searchChecked = null;
                }

                bool? allSelected;
                Dictionary<int, bool> rowSelectionInfo;
                var allSelectedStr = Request["allSelected"];
                var rowSelectionInfoStr = Request["rowSelectionInfo"];
                // Turns the grid's strings into a default for all rows plus per-row overrides
                // keyed by fsEntryId. GetSelectedContentNodes parses the same parameters with
                // Utils.JqGrid_Chk_Parse instead.
                JqGridHelper.JqGrid_Chk_Parse_IntToBool(allSelectedStr, rowSelectionInfoStr, out allSelected, out rowSelectionInfo);

                WriteResponse_Contents(fsEntryId, nameStr, docType, searchChecked, allSelected, rowSelectionInfo,
                                       sidx, sord, page, rows);
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
            }
        }

        /// <summary>
        /// Builds one grid page. It searches the folder, counts the matches, sorts folders first
        /// and then by the requested column, and slices out the page. The whole result is
        /// materialized first, so the count and the sort run in memory over every match.
        /// </summary>
        private void WriteResponse_Contents(
            int? fsEntryId,
            string nameStr,
            string docType,
            bool? searchChecked,
            bool? allSelected,
            Dictionary<int, bool> rowSelectionInfo,
            string sidx,
            string sord,
            int page,
            int rows)
        {
            // Splits the name filter into separate search terms for the provider.
            var arrName = FilterHelper.SplitSearchString(nameStr);

            var folderContents = SearchFSEntries(fsEntryId, arrName, docType, searchChecked, allSelected, rowSelectionInfo).ToList();

            // math
            var indexPage = Convert.ToInt32(page) - 1;
            var rowNum = rows;
            int rowTotal = folderContents.Count();
            // Worked example: rows=10 and 23 matches give ceil(23/10.0) = 3 pages; page=3 gives
            // indexPage 2, so Skip(20).Take(10) returns the last 3 entries.
            var totalPages = (int)Math.Ceiling((float)rowTotal / (float)rowNum);

            // Builds a Dynamic LINQ ordering string, for example sidx="name" and sord="DESC" give
            // "isDir desc, name desc". Both parts pass through the Safe helpers first, so only
            // identifier-like text and asc/desc reach the parser.
            var jsonOrderBy = string.Format("isDir desc, {0} {1}", SafeSortField(sidx), SafeSortOrder(sord));

            var rowList = folderContents
                                 .AsQueryable()
                                 .OrderBy(jsonOrderBy)
                                 .Skip(indexPage * rowNum)
                                 .Take(rowNum)
                                 .ToList();

            // response
            var jsonObj = new
                            {
                                total = totalPages,
                                page,
                                records = rowTotal,
                                rows = (from row in rowList
                                        select new
                                            {
                                                // id is the row's position within this page (0 to
                                                // rows-1), not its fsEntryId, which travels in the
                                                // second cell. The cell order (placeholder "0", id,
                                                // folder flag, zip flag, icon class, name, size, doc
                                                // type, modified date and time) must match the
                                                // client grid's columns.
                                                id = rowList.IndexOf(row),
                                                cell = new[]
                                                    {
                                                        "0"
                                                        , row.fsEntryId.ToString()
                                                        , row.isDir ? "1" : "0"
                                                        , row.isZip ? "1" : "0"
                                                        , GetFileIconCssClass(row.name)
                                                        , row.name
                                                        , row.sizeStr
                                                        , row.docType
                                                        , string.Format("{0} {1}", row.dateModified.ToShortDateStringZero(), row.dateModified.ToShortTimeStringZero())
                                                    }
                                            }).ToArray()
                            };

            var js = new JavaScriptSerializer();

            string returnJson = js.Serialize(jsonObj);

            Response.Write(returnJson);
        }

        /// <summary>
        /// Accepts only letters, digits and underscores; anything else, or an empty or null value,
        /// falls back to "name". For example "dateModified" passes and "name desc" becomes "name".
        /// </summary>
        private static string SafeSortField(string sidx)
        {
            if (string.IsNullOrEmpty(sidx) || !sidx.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
                return "name";
            return sidx;
        }

        /// <summary>
        /// Only a case-insensitive "desc" gives descending order; null, empty or any other text
        /// gives "asc".
        /// </summary>
        private static string SafeSortOrder(string sord)
        {
            return string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
        }

        /// <summary>
        /// Rejects names containing any character from Path.GetInvalidFileNameChars, which includes
        /// the path separators, and the special names "." and "..". An accepted name is therefore a
        /// single path segment. The argument must not be null; every caller checks for empty or
        /// null first.
        /// </summary>
        private static bool IsPlainName(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name != "."
                && name != "..";
        }

        /// <summary>
        /// Dispatches on cmd, but only when dirId parses, even for commands that never use it.
        /// GetSelectedContentNodes also needs dirId and returns nothing without it. An unknown cmd
        /// or a missing dirId writes no body.
        /// </summary>
        private void ProcessRequest_Cmd()
        {
            // Get parameter values from the URL.
            var cmd = Request["cmd"];
            var dirId = Utils.ParseInt(Request["dirId"]);

            if (dirId.HasValue)
            {
                if (cmd == "newFolder")
                    CmdCreateDir(dirId.Value);
                else if (cmd == "delete")
                    CmdDelete();
                else if (cmd == "confirmDelete")
                    CmdConfirmDelete();
                else if (cmd == "rename")
                    CmdRename();
                else if (cmd == "copy")
                    CmdCopy();
                else if (cmd == "cut")
                    CmdCut();
                else if (cmd == "paste")
                    CmdPaste(dirId.Value);
                else if (cmd == "suggestZipFileName")
                    CmdSuggestZipFileName(dirId.Value);
                else if (cmd == "zip")
                    CmdZip(dirId.Value);
                else if (cmd == "unzip")
                    CmdUnzip(dirId.Value);
                else if (cmd == "dragdrop")
                    CmdDragDrop(dirId.Value);
                else if (cmd == "chooseFile")
                    CmdChooseFile();
                else if (cmd == "chooseFolder")
                    CmdChooseFolder();
            }
        }

        /// <summary>
        /// Creates a folder under parentDirId after checking the name. Validation errors and
        /// provider exceptions both end up in errMsg, so the reply is always {files:[{errMsg}]}
        /// with errMsg null on success. The only exception is an expired session, which returns
        /// early after writing its own reply.
        /// </summary>
        private void CmdCreateDir(int parentDirId)
        {
            string errMsg = null;
            var newFolderName = Request["newFolderName"] ?? "";
            if (string.IsNullOrEmpty(newFolderName))
            {
                errMsg = "Folder name cannot be empty.";
            }
            else if (!IsPlainName(newFolderName))
            {
                errMsg = "Folder name is not valid.";
            }
            else
            {
                try
                {
                    var path = FileSystemProvider.instance.GetFSEntryById(parentDirId);
                    FileSystemProvider.instance.CreateDir(path, newFolderName);
                    // Clears the clipboard after the change; rename and delete do the same.
                    FileSystemProvider.instance.CopyToClipboard(null);
                }
                catch (NewSessionException)
                {
                    WriteResponse_SessionExpired(Response);
                    return;
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Renames one entry. The client's isDir flag alone chooses RenameDir or RenameFile,
        /// because the path itself is never inspected. A missing id, an empty name or a name that
        /// fails IsPlainName is reported without touching the disk.
        /// </summary>
        private void CmdRename()
        {
            string errMsg = null;
            int? fsEntryId = Utils.ParseInt(Request["fsEntryId"]);
            var newName = Request["newName"] ?? "";
            var isDir = Request["isDir"] == "1";
            if (!fsEntryId.HasValue)
                errMsg = "fsEntryId is null";
            else if (string.IsNullOrEmpty(newName))
            {
                errMsg = "Name cannot be empty.";
            }
            else if (!IsPlainName(newName))
            {
                errMsg = "Name is not valid.";
            }
            else
            {
                try
                {
                    var path = FileSystemProvider.instance.GetFSEntryById(fsEntryId.Value);
                    if (isDir)
                    {
                        FileSystemProvider.instance.RenameDir(path, newName);
                    }
                    else
                    {
                        FileSystemProvider.instance.RenameFile(path, newName);
                    }
                    FileSystemProvider.instance.CopyToClipboard(null);
                }
                catch (NewSessionException)
                {
                    WriteResponse_SessionExpired(Response);
                    return;
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Deletes every selected entry in one provider call. The provider returns the entries that
        /// failed, and each one is passed through ReplaceAbsWithRelInErrorMsg and listed on its own
        /// line under a heading. Partial failure therefore still yields an errMsg while the other
        /// entries are gone.
        /// </summary>
        private void CmdDelete()
        {
            string errMsg = null;
            try
            {
                var dirContentNodeList = GetSelectedContentNodes();

                // Delete
                var failedFiles = FileSystemProvider.instance.Delete(dirContentNodeList);
                // Clears the clipboard once the delete has run, before the failure list is
                // examined.
                FileSystemProvider.instance.CopyToClipboard(null);

                if (failedFiles != null && failedFiles.Any())
                {
                    var sb = new StringBuilder();
                    sb.AppendLine("The following files could not be deleted:");
                    foreach (var file in failedFiles)
                    {
                        sb.Append("- ");
                        sb.AppendLine(FileSystemProvider.ReplaceAbsWithRelInErrorMsg(file));
                    }
                    errMsg = sb.ToString();
                }

            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
                return;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            var jsonObj = new
                            {
                                files = new[]
                                {
                                    new
                                    {
                                        errMsg,
                                    },
                                },
                            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Builds the confirmation text without deleting anything. It resolves the selection
        /// exactly as CmdDelete does, so the same parameters list the same entries, folders first
        /// and then by name. Line breaks are converted to "&lt;br /&gt;" for display as HTML,
        /// unlike the plain newlines in CmdDelete's error text.
        /// </summary>
        private void CmdConfirmDelete()
        {
            string errMsg = null;
            string confirmText = null;
            try
            {
                var dirContentNodeList = GetSelectedContentNodes();

                var sb = new StringBuilder();
                sb.AppendLine("You are about to delete the following items:");
                foreach (var n in dirContentNodeList)
                {
                    sb.Append("- ");
                    sb.AppendLine(n.name);
                }
                sb.AppendLine();
                sb.AppendLine("Confirm to proceed.");

                confirmText = sb.Replace("\r\n", "<br />").ToString();
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
                return;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                        confirmText,
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Puts the selection on the provider's clipboard for a later paste. No body is written on
        /// success, and only NewSessionException is caught.
        /// </summary>
        private void CmdCopy()
        {
            try
            {
                var dirContentNodeList = GetSelectedContentNodes();

                FileSystemProvider.instance.CopyToClipboard(dirContentNodeList);
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
            }
        }

        /// <summary>
        /// Marks the selection as cut so the next paste moves it. Like CmdCopy, it writes nothing
        /// on success.
        /// </summary>
        private void CmdCut()
        {
            try
            {
                var dirContentNodeList = GetSelectedContentNodes();

                DoCut(dirContentNodeList);
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
            }
        }

        /// <summary>
        /// Passing true to CopyToClipboard distinguishes a cut from a copy; CmdCut and CmdDragDrop
        /// both rely on this helper.
        /// </summary>
        private void DoCut(List<DirContentNode> dirContentNodeList)
        {
            FileSystemProvider.instance.CopyToClipboard(dirContentNodeList, true);
        }

        /// <summary>
        /// Pastes the clipboard into parentDirId and reports errMsg and canPaste. canPaste stays
        /// true when an exception occurs before DoPaste assigns it.
        /// </summary>
        void CmdPaste(int parentDirId)
        {
            string errMsg = null;
            bool canPaste = true;
            try
            {
                errMsg = DoPaste(parentDirId, out canPaste);
            }
            catch(NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
                return;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                        canPaste
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Pastes into parentDirId, then asks the provider whether anything remains on the
        /// clipboard so the client can enable or disable paste. Failures are formatted like
        /// CmdDelete's, with the same heading, and null is returned when the list is null or empty.
        /// </summary>
        private string DoPaste(int parentDirId, out bool canPaste)
        {
            string errMsg = null;
            var failedFiles = FileSystemProvider.instance.PasteFromClipboard(parentDirId);
            canPaste = FileSystemProvider.instance.IsSthInClipboard();
            if (failedFiles != null && failedFiles.Any())
            {
                var sb = new StringBuilder();
                sb.AppendLine("The following files could not be deleted:");
                foreach (var file in failedFiles)
                {
                    sb.Append("- ");
                    sb.AppendLine(FileSystemProvider.ReplaceAbsWithRelInErrorMsg(file));
                }
                errMsg = sb.ToString();
            }
            return errMsg;
        }

        /// <summary>
        /// Moves entries into destDirId by running a cut and then a paste in the same request. The
        /// source is either one entry given by srcFsEntryId or, without it, the grid selection. A
        /// missing or non-numeric destDirId makes int.Parse throw, and its message is returned as
        /// errMsg.
        /// </summary>
        private void CmdDragDrop(int parentDirId)
        {
            string errMsg = null;
            int? grandparentDirId = null;
            try
            {
                var destDirId = int.Parse(Request["destDirId"]);

                // source nodes
                var srcFsEntryId = Utils.ParseInt(Request["srcFsEntryId"]);
                var srcIsDir = Request["srcIsDir"] == "1";
                var dirContentNodeList = new List<DirContentNode>();
                if (srcFsEntryId.HasValue)
                {
                    var path = FileSystemProvider.instance.GetFSEntryById(srcFsEntryId.Value);
                    if (srcIsDir)
                        dirContentNodeList.Add(new DirContentNode(new DirectoryInfo(path)));
                    else
                        dirContentNodeList.Add(new DirContentNode(new FileInfo(path)));
                }
                else
                {
                    dirContentNodeList = GetSelectedContentNodes();
                }

                // True when one of the moved entries is the currently open folder (parentDirId)
                // itself. In that case the client needs another folder to select afterwards.
                var reloadParentOnly = dirContentNodeList.Where(n => n.fsEntryId == parentDirId).Any();

                if (reloadParentOnly)
                {
                    // next node (of parent's parent) to select when it completes moving
                    // nodes (child) from its parent folder (parent) to its grandparent folder
                    var path = FileSystemProvider.instance.GetFSEntryById(parentDirId);
                    var parentNode = new DirTreeNode(new DirectoryInfo(path));
                    grandparentDirId = parentNode.parentDirId;
                }

                DoCut(dirContentNodeList);

                bool canPaste;
                // The canPaste value is not used in the drag-drop reply.
                errMsg = DoPaste(destDirId, out canPaste);
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
                return;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                        grandparentDirId
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Checks that the chosen file's extension fits customExtFilterValidate; with no filter,
        /// any file is accepted. A mismatch throws a plain Exception so its message reaches errMsg
        /// like every other failure. For example "Data.XLSX" against "*.xlsx;*.csv" matches.
        /// </summary>
        private void CmdChooseFile()
        {
            string errMsg = null;
            try
            {
                var fsEntryId = int.Parse(Request["fsEntryId"]);
                var customExtFilterValidate = Request["customExtFilterValidate"];
                var fsEntryPath = FileSystemProvider.instance.GetFSEntryById(fsEntryId);
                if (!string.IsNullOrEmpty(customExtFilterValidate))
                {
                    var ext = Path.GetExtension(fsEntryPath);
                    if (!ExtensionMatchesFilter(ext, customExtFilterValidate))
                    {
                        throw new Exception(string.Format("Select a file of type: {0}", customExtFilterValidate));
                    }
                }
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
                return;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// "*" alone, or any filter containing ".*", accepts every extension. Otherwise the filter
        /// is split on ';', each entry loses its '*' characters and is lowercased, and the result
        /// must equal the lowercased extension exactly. For example "*.CSV" becomes ".csv". An
        /// entry "*" inside a list becomes "", which matches only files without an extension.
        /// </summary>
        bool ExtensionMatchesFilter(string ext, string customExtFilterStr)
        {
            customExtFilterStr = customExtFilterStr ?? "";

            if (customExtFilterStr == "*" || customExtFilterStr.Contains(".*"))
                return true;

            ext = ext.ToLower();
            var arrCustomFilterStr = customExtFilterStr.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var customFilterStr in arrCustomFilterStr)
            {
                var customFilter = customFilterStr.Replace("*", "").ToLower();
                if (customFilter == ext)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Performs no check and always answers with errMsg null.
        /// </summary>
        private void CmdChooseFolder()
        {
            string errMsg = null;

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Asks the provider for a zip file name based on the selection and the target folder. The
        /// name comes back as zipFileName, or errMsg is set on failure.
        /// </summary>
        private void CmdSuggestZipFileName(int parentDirId)
        {
            string errMsg = null;
            string zipFileName = null;
            try
            {
                var dirContentNodeList = GetSelectedContentNodes();

                zipFileName = FileSystemProvider.instance.SuggestZipFileName(
                    dirContentNodeList, parentDirId);
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
                return;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                        zipFileName,
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Zips the selection into parentDirId. An empty or missing zipFileName is passed through
        /// to the provider unchanged, while a non-empty name must pass IsPlainName.
        /// </summary>
        private void CmdZip(int parentDirId)
        {
            string errMsg = null;
            try
            {
                var zipFileName = Request["zipFileName"];
                if (!string.IsNullOrEmpty(zipFileName) && !IsPlainName(zipFileName))
                {
                    throw new Exception("Zip file name is not valid.");
                }
                var dirContentNodeList = GetSelectedContentNodes();

                FileSystemProvider.instance.Zip(
                    dirContentNodeList, parentDirId, zipFileName);
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
                return;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Unzips the first selected entry, which is the first folder or the first name in
        /// alphabetical order, into parentDirId. An empty selection makes the [0] index throw
        /// ArgumentOutOfRangeException, which is reported as errMsg.
        /// </summary>
        private void CmdUnzip(int parentDirId)
        {
            string errMsg = null;
            try
            {
                // get node to unzip
                var dirContentNode = GetSelectedContentNodes()[0];

                FileSystemProvider.instance.Unzip(
                    dirContentNode.fsEntryId, parentDirId);
            }
            catch (NewSessionException)
            {
                WriteResponse_SessionExpired(Response);
                return;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg,
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
        }

        /// <summary>
        /// Rebuilds the list of checked rows from the request. It replays the grid's name and
        /// docType filter and its selection parameters, forces searchChecked to true and sorts
        /// folders first and then by name. That order is what CmdConfirmDelete lists and what
        /// CmdUnzip indexes. Without a parseable dirId it returns an empty list.
        /// </summary>
        private List<DirContentNode> GetSelectedContentNodes()
        {
            var dirId = Utils.ParseInt(Request["dirId"]);

            if (!dirId.HasValue)
                return new List<DirContentNode>();

            bool? allSelected;
            Dictionary<int, bool> rowSelectionInfo;
            var allSelectedStr = Request["allSelected"];
            var rowSelectionInfoStr = Request["rowSelectionInfo"];
            Utils.JqGrid_Chk_Parse(allSelectedStr, rowSelectionInfoStr, out allSelected, out rowSelectionInfo);

            var nameStr = (Request["name"] ?? "").Trim();
            var docType = Request["docType"] ?? "";

            var arrName = FilterHelper.SplitSearchString(nameStr);

            var folderContents = SearchFSEntries(dirId.Value, arrName, docType, true, allSelected, rowSelectionInfo);

            return folderContents.OrderByDescending(e => e.isDir).ThenBy(e => e.name).ToList();
        }

        /// <summary>
        /// Fetches the folder's entries matching the name terms and docType from the provider. When
        /// searchChecked has a value, they are narrowed to rows whose checkbox state equals it;
        /// otherwise every match is returned.
        /// </summary>
        public IEnumerable<DirContentNode> SearchFSEntries(
            int? dirId,
            String[] arrName,
            String docType,
            bool? searchChecked,
            bool? allSelected,
            Dictionary<int, bool> rowSelectionInfo)
        {
            var folderContents = FileSystemProvider.instance.GetDirContents(dirId, arrName, docType).AsQueryable();
            if (searchChecked.HasValue)
                return FilterSelection(
                    folderContents,
                    searchChecked.Value,
                    allSelected,
                    rowSelectionInfo);

            return folderContents.ToList();
        }

        /// <summary>
        /// A row's checked state is its entry in rowSelectionInfo if present, else the allSelected
        /// default, else false. Example: allSelected=true and rowSelectionInfo {5:false} over
        /// entries 4, 5 and 6 keep 4 and 6 when searchChecked is true, and only 5 when it is false.
        /// </summary>
        private List<DirContentNode> FilterSelection(
            IQueryable<DirContentNode> context,
            bool searchChecked,
            bool? allSelected,
            Dictionary<int, bool> rowSelectionInfo)
        {
            var folderContents = context.ToList();
            var results = new List<DirContentNode>();
            foreach (var fse in folderContents)
            {
                bool selected;
                if (rowSelectionInfo.ContainsKey(fse.fsEntryId))
                {
                    selected = rowSelectionInfo[fse.fsEntryId];
                }
                else if (allSelected != null)
                {
                    selected = allSelected.Value;
                }
                else
                {
                    selected = false;
                }

                if (selected == searchChecked)
                {
                    results.Add(fse);
                }
            }
            return results;
        }

        /// <summary>
        /// Chooses the grid icon class from the lowercased extension, so "photo.JPG" gives
        /// "iconImage". A null name, no extension or an unlisted extension gives "iconDocument".
        /// </summary>
        private static string GetFileIconCssClass(string filename)
        {
            var ext = Path.GetExtension(filename ?? "").ToLower();
            switch (ext)
            {
                case ".accdb": return "iconAccess";
                case ".bmp": return "iconImage";
                case ".csv": return "iconCsv";
                case ".emf": return "iconImage";
                case ".gif": return "iconImage";
                case ".htm": return "iconHtml";
                case ".html": return "iconHtml";
                case ".jpg": return "iconImage";
                case ".jpeg": return "iconImage";
                case ".mdb": return "iconAccess";
                case ".pdf": return "iconPdf";
                case ".png": return "iconImage";
                case ".tiff": return "iconImage";
                case ".txt": return "iconTxt";
                case ".xml": return "iconXml";
                case ".xlsx": return "iconExcel";
                case ".xlsm": return "iconExcel";
                case ".xslm": return "iconXml";
                case ".xsl": return "iconXml";
                case ".xsd": return "iconXml";
                case ".zip": return "iconZip";
                default: return "iconDocument";
            }
        }

        /// <summary>
        /// Public and static so code outside an instance can write the same reply. It uses the
        /// usual files array shape, with sessionExpired set to true, and status 419, which the
        /// client can test for.
        /// </summary>
        public static void WriteResponse_SessionExpired(HttpResponse Response)
        {
            var jsonObj = new
            {
                files = new[]
                {
                    new
                    {
                        errMsg = "Session expired",
                        sessionExpired = true,
                    },
                },
            };

            var js = new JavaScriptSerializer();
            var returnJson = js.Serialize(jsonObj);
            Response.Write(returnJson);
            Response.StatusCode = 419; // Session timeout
        }
    }
}
