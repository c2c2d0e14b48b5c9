/*
 * Writes rows as delimited text into a temporary file, then moves it to the destination. When
 * fileCopy is configured, the file is also copied to a second destination. The header callbacks
 * and SchemaTable do nothing, so the output holds data rows only. errorMessage acts as the failure
 * flag for every method: once set, Cell and RowEnd stop writing, and GetResultList reports a
 * failure.
 */
using System;
using System.Collections.Generic;
using eXPorter2Utils.exportWriter;
using eXPorter2Common;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;
using eXPorter2Configuration;
using System.IO;
using eXPorter2Utils;
using eXPorter2DataSources;

namespace eXPorter2Worker.reportExport
{
    public class TextExportWriter : ExportWriter, IDisposable
    {
        private EPTextExportOptions textOptions;
        private string userToRunAt;

        /// <summary>
        /// Null before Begin and after End or Error close it.
        /// </summary>
        private TextWriter writer;

        private bool rowStarted;
        private string colDelimiter;
        private string rowDelimiter;
        private string path; // used in GetResultList()
        private string pathCopy = null; // used in GetResultList()
        private string tmpPath;
        private string errorMessage = null;

        public TextExportWriter(EPExportOptions options, string userToRunAt) : base(options)
        {
            textOptions = options.textOptions;
            this.userToRunAt = userToRunAt;

            // The options may spell newline and tab as backslash escapes. The two characters "\n"
            // become CR LF and "\t" becomes a tab; for example, a colDelimiter of "\t" yields a
            // real tab.
            this.colDelimiter = textOptions.colDelimiter.Replace("\\n", "\r\n").Replace("\\t", "\t");
            this.rowDelimiter = textOptions.rowDelimiter.Replace("\\n", "\r\n").Replace("\\t", "\t");
        }

        public override void Begin()
        {
            try
            {
                // Writing to a temporary file keeps partial output away from the destination until
                // End moves it.
                this.tmpPath = TempUtils.GetTemporaryFilePath(true);

                this.writer = new StreamWriter(tmpPath);
                rowStarted = false;
            }
            catch (Exception ex)
            {
                // The writer stays null here, so End skips closing it and GetResultList reports
                // this message.
                this.errorMessage = ex.Message;
            }
        }

        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
        }

        public override void HeaderCell(string desc, int i)
        {
        }

        public override void HeaderEnd()
        {
        }

        public override void Cell(object obj, int i, string columnName)
        {
            if (errorMessage == null)
            {
                // The delimiter goes before every cell except a row's first. For example, cells a,
                // b and c with ";" produce "a;b;c" followed by the row delimiter.
                if (rowStarted)
                {
                    writer.Write(colDelimiter);
                }
                // Every value, null included, is converted by the base's ObjectToString.
                string text = ObjectToString(obj);
                writer.Write(text);
                rowStarted = true;
            }
        }

        public override void RowEnd()
        {
            if (errorMessage == null)
            {
                writer.Write(rowDelimiter);
                rowStarted = false;
            }
        }

        /// <summary>
        /// writer is null if Begin failed or Error ran, and closing it is then skipped.
        /// </summary>
        public override void End()
        {
            if (writer != null)
            {
                writer.Flush();
                writer.Close();
                writer.Dispose();
                writer = null;
            }

            if (errorMessage == null)
            {
                // The path is destFolder mapped relative to userToRunAt, joined with fileName and
                // fileExt.
                this.path = GetAbsOutputFilePath(this.textOptions.destFolder, this.textOptions.fileName, this.textOptions.fileExt);

                if (this.textOptions.fileCopy != null)
                {
                    // The copy takes its folder and name from fileCopy but keeps the main file's
                    // extension.
                    this.pathCopy = GetAbsOutputFilePath(this.textOptions.fileCopy.destFolder, this.textOptions.fileCopy.fileName, this.textOptions.fileExt);

                    // The comparison ignores case, so two paths differing only in letter case
                    // count as the same file and the copy is dropped.
                    if (this.pathCopy.ToLowerInvariant() == this.path.ToLowerInvariant())
                    {
                        // Pokud by soubory byly stejne, fakt se mi nechce upravovat GetResultList()
                        this.pathCopy = null;
                    }
                }

                using (new Impersonator())
                {
                    try
                    {
                        // Any existing target is deleted, or a missing folder created, before the
                        // move.
                        this.PrepareOutputFilePath(path);
                        File.Move(this.tmpPath, this.path);

                        if (this.pathCopy != null)
                        {
                            this.PrepareOutputFilePath(pathCopy);
                            // The copy is made from the moved file. A copy failure sets
                            // errorMessage, so the whole export is reported as failed even though
                            // the main file is already in place.
                            File.Copy(path, this.pathCopy);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                    }
                }
            }
        }

        private string GetAbsOutputFilePath(string destFolder, string fileName, string ext)
        {
            string relDestFolder = FolderUtils.GetRelFilePathAtAnotherUser(destFolder, this.userToRunAt);
            return FolderManager.MakeAbsoluteFilePath(relDestFolder, fileName, ext);
        }

        /// <summary>
        /// File.Move and this File.Copy overload fail on an existing target, so an existing file is
        /// deleted first. If there is no file, the directory tree is created, since it may be
        /// missing.
        /// </summary>
        private void PrepareOutputFilePath(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            else
            {
                FolderManager.CreateDirectoryTree(Path.GetDirectoryName(path));
            }
        }

        /// <summary>
        /// Stores the message and closes the writer, swallowing any exception from closing. A later
        /// End then skips both closing and moving the file.
        /// </summary>
        public override void Error(string errorMessage)
        {
            this.errorMessage = errorMessage;
            if (writer != null)
            {
                try
                {
                    writer.Close();
                    writer.Dispose();
                    writer = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// On success this returns the main file, plus the copy flagged with true when one was
        /// made. On failure it returns one "Text" failure entry.
        /// </summary>
        public override List<SingleExportResult> GetResultList()
        {
            List<SingleExportResult> singleExportResults = new List<SingleExportResult>();
            if (errorMessage == null)
            {
                singleExportResults.Add(SingleExportResult_Success.CreateForAbsFile(EEPResultType.Text, path));
                if (this.pathCopy != null)
                {
                    singleExportResults.Add(SingleExportResult_Success.CreateForAbsFile(EEPResultType.Text, pathCopy, true));
                }
            }
            else
            {
                singleExportResults.Add(new SingleExportResult_Failure(EEPResultType.Text, "Text", errorMessage));
            }
            return singleExportResults;
        }

        /// <summary>
        /// Dispose is empty, so nothing is released here. The writer is closed only by End or
        /// Error.
        /// </summary>
        public override void ForceDispose()
        {
            this.Dispose();
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
