/*
 * Writes export rows as one bordered HTML table into a temporary file, then moves the file into a
 * destination folder resolved for the user the export runs as. The code expects calls in this
 * order: Begin, header cells then HeaderEnd, cells then RowEnd for each row, End, then
 * GetResultList. errorMessage is the shared failure flag: once Begin, End or Error sets it, the
 * writing methods do nothing and GetResultList reports a failure instead of the file path.
 * SchemaTable and Dispose are empty.
 */
using System;
using System.Collections.Generic;
using eXPorter2Utils.exportWriter;
using eXPorter2Common;
using System.Data.SqlClient;
using System.Web.UI;
using System.Data.Common;
using eXPorter2Configuration;
using System.IO;
using eXPorter2Utils;
using eXPorter2DataSources;

namespace eXPorter2Worker.reportExport
{
    public class HtmlExportWriter : ExportWriter, IDisposable
    {
        private EPHtmlExportOptions htmlOptions;
        private string userToRunAt;
        
        /// <summary>
        /// Null until Begin creates it, and set back to null once End or Error closes it.
        /// </summary>
        private HtmlTextWriter xw;

        /// <summary>
        /// These flags open a tr tag lazily on a row's first cell, so header and data rows need no
        /// explicit start call. HeaderEnd and RowEnd reset them.
        /// </summary>
        private bool headerRowStarted;
        private bool dataRowStarted;
        private string path = null;
        private string tmpPath;
        private string errorMessage = null;

        public HtmlExportWriter(EPExportOptions options, string userToRunAt)
            : base(options)
        {
            htmlOptions = options.htmlOptions;
            this.userToRunAt = userToRunAt;
        }

        public override void Begin()
        {
            try
            {
                // Writing to a temporary file first keeps a half-written export out of the
                // destination until End moves it there.
                this.tmpPath = TempUtils.GetTemporaryFilePath(true);

                TextWriter writer = new StreamWriter(tmpPath);
                xw = new HtmlTextWriter(writer);
            }
            catch (Exception ex)
            {
                // Begin returns without writing any markup. Every later writing method checks
                // errorMessage, so none of them touches xw.
                this.errorMessage = ex.Message;
                return;
            }

            xw.Write("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
            xw.WriteLine();

            xw.WriteFullBeginTag("html");
            xw.WriteLine();

            xw.WriteFullBeginTag("head");
            xw.WriteLine();

            // WriteBeginTag leaves the tag open, so the self-closing "/>" is written by hand after
            // the attributes.
            xw.WriteBeginTag("meta");
            xw.WriteAttribute("http-equiv", "Content-Type");
            // The page declares UTF-8, matching the StreamWriter default encoding.
            xw.WriteAttribute("content", "text/html; charset=utf-8");
            xw.Write("/>");
            xw.WriteLine();

            xw.WriteEndTag("head");
            xw.WriteLine();

            xw.WriteFullBeginTag("body");
            xw.WriteLine();

            xw.WriteBeginTag("table");
            xw.WriteAttribute("border", "1");
            xw.Write('>');
            xw.WriteLine();

            xw.WriteFullBeginTag("tbody");
            xw.WriteLine();

            headerRowStarted = false;
            dataRowStarted = false;
        }

        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
        }

        public override void HeaderCell(string desc, int i)
        {
            if (errorMessage == null)
            {
                if (!headerRowStarted)
                {
                    headerRowStarted = true;
                    xw.WriteFullBeginTag("tr");
                }
                xw.WriteBeginTag("td");
                xw.WriteAttribute("style", "color: purple;");
                xw.Write('>');
                // Header text is HTML-encoded, so a description such as "A<B & C" shows literally
                // instead of breaking the markup.
                xw.WriteEncodedText(desc);
                xw.WriteEndTag("td");
            }
        }

        public override void HeaderEnd()
        {
            if (errorMessage == null)
            {
                xw.WriteEndTag("tr");
                xw.WriteLine();
                headerRowStarted = false;
            }
        }

        public override void Cell(object obj, int i, string columnName)
        {
            if (errorMessage == null)
            {
                if (!dataRowStarted)
                {
                    dataRowStarted = true;
                    xw.WriteFullBeginTag("tr");
                }
                xw.WriteFullBeginTag("td");
                // Byte-array values produce an empty cell. Every other value goes through
                // ObjectToString and is encoded before it is written.
                if (!(obj is byte[]))
                {
                    string text = ObjectToString(obj);
                    xw.WriteEncodedText(text);
                }
                xw.WriteEndTag("td");
            }
        }

        public override void RowEnd()
        {
            if (errorMessage == null)
            {
                xw.WriteEndTag("tr");
                xw.WriteLine();
                
                dataRowStarted = false;
            }
        }

        public override void End()
        {
            if (errorMessage == null)
            {
                xw.WriteEndTag("tbody");
                xw.WriteLine();

                xw.WriteEndTag("table");
                xw.WriteLine();

                xw.WriteEndTag("body");
                xw.WriteLine();

                xw.WriteEndTag("html");
                xw.WriteLine();
            }

            // The writer must be flushed and closed before the move, so the temporary file is
            // complete and no longer held open.
            if (xw != null)
            {
                xw.Flush();
                xw.Close();
                xw.Dispose();
                xw = null;
            }

            if (errorMessage == null)
            {
                // The destination is destFolder mapped relative to userToRunAt, joined with the
                // configured file name and the ".html" extension.
                this.path = FolderManager.MakeAbsoluteFilePath(
                    FolderUtils.GetRelFilePathAtAnotherUser(htmlOptions.destFolder, this.userToRunAt), htmlOptions.fileName, ".html");

                using (new Impersonator())
                {
                    try
                    {
                        // An existing target is deleted because File.Move fails when the target
                        // exists. If there is no target, the directory tree is created, since the
                        // folder may not exist yet.
                        if (File.Exists(this.path))
                        {
                            File.Delete(this.path);
                        }
                        else
                        {
                            FolderManager.CreateDirectoryTree(Path.GetDirectoryName(this.path));
                        }

                        File.Move(this.tmpPath, this.path);
                    }
                    catch (Exception ex)
                    {
                        // A failed delete, directory creation or move turns the export into a
                        // failure result carrying the exception message.
                        errorMessage = ex.Message;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the message for GetResultList and closes the writer, ignoring failures;
        /// ExportListener calls no End after it.
        /// </summary>
        public override void Error(string errorMessage)
        {
            this.errorMessage = errorMessage;
            if (xw != null)
            {
                try
                {
                    xw.Close();
                    xw.Dispose();
                    xw = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns exactly one entry: a success pointing at the moved file, or a failure labelled
        /// "Html" with the stored message.
        /// </summary>
        public override List<SingleExportResult> GetResultList()
        {
            List<SingleExportResult> singleExportResults = new List<SingleExportResult>();
            if (errorMessage == null)
            {
                singleExportResults.Add(SingleExportResult_Success.CreateForAbsFile(EEPResultType.Html, path));
            }
            else
            {
                singleExportResults.Add(new SingleExportResult_Failure(EEPResultType.Html, "Html", errorMessage));
            }
            return singleExportResults;
        }

        /// <summary>
        /// Dispose is empty, so this releases nothing. The text writer is released only by End or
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
