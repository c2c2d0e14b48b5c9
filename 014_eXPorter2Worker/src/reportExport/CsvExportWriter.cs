using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

/* ENLACES:
 * 
 * http://developers.sun.com/docsoft/com.sun.docs.traininglib.kit/Texts/Chap1/Exercise1_2.txt
 * 
 */

namespace eXPorter2Worker.reportExport {
    public class CsvExportWriter : ExportWriter, IDisposable {
        private EPCsvExportOptions csvOptions;
        private string userToRunAt;

        /// <summary>
        /// TextWriter used to produce the output CSV file
        /// </summary>
        private TextWriter writer;

        private bool rowStarted;
        private string colDelimiter;

        /// <summary>
        /// path to the main file (after it has been fully computed)
        /// </summary>
        private string path;

        /// <summary>
        /// path to the copy file (after it has been fully computed)
        /// </summary>
        private string pathCopy;

        /// <summary>
        /// path to the temporary file
        /// </summary>
        private string tmpPath;

        /// <summary>
        /// Escaped sequences in the delimiter option become real characters, for example the two
        /// characters backslash and t become a tab.
        /// </summary>
        public CsvExportWriter(EPExportOptions options, string userToRunAt) : base(options) {
            this.csvOptions = options.csvOptions;
            this.userToRunAt = userToRunAt;
            this.colDelimiter = csvOptions.colDelimiter
                .Replace("\\n", "\r\n")
                .Replace("\\t", "\t");
        }

        #region Overrides

        /// which error was returned
        private string errorMessage;

        public override void Begin() {
            try {
                // destination file
                tmpPath = TempUtils.GetTemporaryFilePath(true);

                // character encoding
                Encoding encoding = Encoding.GetEncoding(1252);

                // creates the output
                writer = new StreamWriter(tmpPath, false, encoding);

                rowStarted = false;
            } catch (Exception e) {
                // A failure here turns later Cell and RowEnd calls into no-ops, and End still
                // closes the writer.
                errorMessage = e.Message;
            }
        }

        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList) {
            // nothing to do
        }

        public override void HeaderCell(string desc, int i) {
            if (csvOptions.includeHeaders) {
                this.Cell(desc, i, desc);
            }
        }

        public override void HeaderEnd() {
            if (csvOptions.includeHeaders) {
                this.RowEnd();
            }
        }

        public override void Cell(object obj, int i, string columnName) {
            if (errorMessage == null) {
                // converts the object to string
                string text = base.ObjectToString(obj);

                // if text is empty
                if (text.Length == 0) {
                    // Empty text is written as two quotes, so an empty cell stays distinct from a
                    // missing one.
                    text = "\"\"";
                } else {
                    // Quoting follows the usual CSV rule. For example, a"b becomes "a""b" whenever
                    // the value holds the delimiter, a quote or a line break.
                    if ((text.Contains(colDelimiter))
                        || (text.Contains("\""))
                        || (text.Contains("\r"))
                        || (text.Contains("\n"))
                    ) {
                        text = "\"" + text.Replace("\"", "\"\"") + "\"";
                    }
                }

                // if it is not first cell in row
                if (rowStarted) {
                    writer.Write(colDelimiter);
                }

                writer.Write(text);

                rowStarted = true;
            }
        }

        public override void RowEnd() {
            if (errorMessage == null) {
                writer.WriteLine();
                rowStarted = false;
            }
        }

        public override void End() {
            // A writer that Begin failed to open is skipped.
            if (writer != null) {
                writer.Flush();
                writer.Close();
                writer.Dispose();
                writer = null;
            }
            if (errorMessage == null) {

                path = this.GetAbsOutputFilePath(this.csvOptions.destFolder, this.csvOptions.fileName, ".csv");
                if (this.csvOptions.fileCopy != null) {
                    this.pathCopy = this.GetAbsOutputFilePath(this.csvOptions.fileCopy.destFolder, this.csvOptions.fileCopy.fileName, ".csv");
                    // A copy aimed at the main path, compared without case, is dropped, which
                    // keeps the File.Copy below from copying the file onto itself.
                    if (pathCopy.ToLowerInvariant() == this.path.ToLowerInvariant()) {
                        pathCopy = null;
                    }
                }                

                // File moves run under impersonation so the output is owned by and reachable for
                // the user the job runs as.
                using (new Impersonator()) {
                    try {
                        this.PrepareOutputFilePath(this.path);
                        // Move fails if the target exists, which is why PrepareOutputFilePath
                        // deletes it first.
                        System.IO.File.Move(this.tmpPath, this.path);
                        if (pathCopy != null) {
                            this.PrepareOutputFilePath(this.pathCopy);
                            System.IO.File.Copy(this.path, this.pathCopy);
                        }
                    } catch (Exception e) {
                        errorMessage = e.Message;
                    }
                }                
            }
        }

        /// <summary>
        /// Gets the path to the destination of the output: folder + file name + extension
        /// </summary>
        /// <param name="destFolder">Folder relative to another user</param>
        /// <param name="fileName">File name</param>
        /// <param name="ext">File extension</param>
        /// <returns>The path to the destination of the output</returns>
        private string GetAbsOutputFilePath(string destFolder, string fileName, string ext) {
            string relPath = FolderUtils.GetRelFilePathAtAnotherUser(destFolder, this.userToRunAt);
            string path = FolderManager.MakeAbsoluteFilePath(
                relPath,
                fileName,
                ext
            );
            return path;
        }

        /// <summary>
        /// Removes the destination file if it already exists and creates the folders if
        /// they don't exist.
        /// </summary>
        /// <param name="path">Absolute path of the output file. The file may or may not exist.</param>
        private void PrepareOutputFilePath(string path) {
            // The directory tree is only created when the file is missing, since an existing file
            // means its folder already exists.
            if (System.IO.File.Exists(path)) {
                System.IO.File.Delete(path);
            } else {
                string dir = System.IO.Path.GetDirectoryName(path);
                FolderManager.CreateDirectoryTree(dir);
            }
        }

        /// <summary>
        /// The failure message is kept for GetResultList and the temporary file is removed; errors
        /// during that cleanup are ignored.
        /// </summary>
        public override void Error(string errorMessage) {
            this.errorMessage = errorMessage;
            if (writer != null) {
                try {
                    writer.Close();
                    writer.Dispose();
                    writer = null;
                    if (System.IO.File.Exists(tmpPath)) {
                        System.IO.File.Delete(tmpPath);
                    }
                } catch { }
            }
        }

        public override List<SingleExportResult> GetResultList() {
            List<SingleExportResult> results = new List<SingleExportResult>();

            if (errorMessage == null) {
                results.Add(SingleExportResult_Success.CreateForAbsFile(
                    EEPResultType.CsvExport,
                    this.path
                ));
                // The copy is reported as its own result, marked as a copy.
                if (this.pathCopy != null) {
                    results.Add(SingleExportResult_Success.CreateForAbsFile(
                        EEPResultType.CsvExport,
                        this.pathCopy,
                        isFileCopy: true
                    ));
                }
            } else {
                results.Add(new SingleExportResult_Failure(
                    EEPResultType.CsvExport,
                    "Csv",
                    errorMessage
                ));
            }

            return results;
        }

        #endregion

        #region IDisposable Members

        public override void ForceDispose() {
            Dispose();
        }

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose() {
        }

        #endregion IDisposable

    }
}
