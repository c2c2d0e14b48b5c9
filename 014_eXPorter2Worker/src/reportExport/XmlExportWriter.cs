/*
 * Writes exported rows as an XML file: a data root holding an inline XSD for the columns, followed
 * by a DataSet element with one DataTable element per row. The expected call order is Begin,
 * SchemaTable, then Cell for each column and RowEnd for each row, then End, and finally
 * GetResultList. Output goes to a temporary file, and End moves it to the destination, plus an
 * optional copy, under impersonation. Any exception is stored in errorMessage. After that, the
 * later writing steps are skipped and GetResultList returns a single failure result instead of
 * file paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using eXPorter2Configuration;
using eXPorter2Common;

namespace eXPorter2Worker.reportExport
{
    public class XmlExportWriter : ExportWriter, IDisposable
    {
        EPXmlExportOptions xmlOptions;
        string userToRunAt;

        XmlWriter xw;
        StreamWriter writer;
        /// <summary>
        /// True between the first Cell of a row and its RowEnd, so the DataTable element is opened
        /// once per row.
        /// </summary>
        Boolean dataRowStarted;

        string path;
        /// <summary>
        /// Stays null when no copy is configured or when the copy resolves to the same path as the
        /// main file.
        /// </summary>
        string pathCopy;
        string tmpPath;

        /// <summary>
        /// First error seen; null means every step so far succeeded. Each step checks it before
        /// writing.
        /// </summary>
        string errorMessage;

        public XmlExportWriter(EPExportOptions options, string userToRunAt)
            : base(options)
        {
            xmlOptions = options.xmlOptions;
            this.userToRunAt = userToRunAt;
        }//ctor

        public override void Begin()
        {
            try
            {
                // Writing to a temporary file means the existing destination file is only deleted
                // and replaced in End, after all rows were written without error.
                tmpPath = TempUtils.GetTemporaryFilePath(true);

                writer = new StreamWriter(tmpPath);

                dataRowStarted = false;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
            }
        }//Begin

        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            if (errorMessage == null)
            {
                try
                {
                    XmlWriterSettings s = new XmlWriterSettings();
                    // Fragment conformance stops the writer from emitting its own declaration, so
                    // the raw declaration and the embedded schema can be written with WriteRaw.
                    s.ConformanceLevel = ConformanceLevel.Fragment;
                    // The XmlWriter writes straight to the StreamWriter's base stream, so End
                    // flushes and closes xw before the StreamWriter.
                    xw = XmlWriter.Create(writer.BaseStream, s);

                    xw.WriteRaw("<?xml version=\"1.0\"?>");
                    xw.WriteWhitespace("\r\n");
                    xw.WriteStartElement("data");
                    xw.WriteWhitespace("\r\n");

                    string xsd = GetXsd(schemaInfo);
                    // The schema's own declaration is removed because it is embedded inside the
                    // data element, and a declaration may only appear at the start of a document.
                    xsd = xsd.Replace("<?xml version=\"1.0\"?>", "");

                    xw.WriteRaw(xsd);
                    xw.WriteWhitespace("\r\n");

                    xw.WriteStartElement("DataSet");
                    xw.WriteWhitespace("\r\n");
                }
                catch (Exception e)
                {
                    errorMessage = e.Message;
                }
            }
        }//SchemaTable

        /// <summary>
        /// Produces the XSD text by building a DataSet whose columns match the schema and letting
        /// DataSet.WriteXmlSchema serialize it into memory.
        /// </summary>
        string GetXsd(SchemaInfo schemaInfo)
        {
            MemoryStream s = new MemoryStream();
            DataSet ds = ConvertSchemaToDataSet(schemaInfo);
            ds.WriteXmlSchema(s);

            s.Position = 0;
            StreamReader r = new StreamReader(s);

            string xsd = r.ReadToEnd();

            return xsd;
        }

        /// <summary>
        /// Header calls are ignored; column names appear as element names in each row instead.
        /// </summary>
        public override void HeaderCell(string desc, int i)
        {
        }

        public override void HeaderEnd()
        {
        }

        /// <summary>
        /// Each cell becomes an element named after its column. XmlConvert.EncodeName makes names
        /// valid XML, for example "Order Id" becomes "Order_x0020_Id".
        /// </summary>
        public override void Cell(object obj, int i, string columnName)
        {
            if (errorMessage == null)
            {
                if (!dataRowStarted)
                {
                    this.dataRowStarted = true;

                    xw.WriteWhitespace("\t");
                    xw.WriteStartElement("DataTable");
                    xw.WriteWhitespace("\r\n");
                }

                xw.WriteWhitespace("\t\t");
                xw.WriteStartElement(XmlConvert.EncodeName(columnName));
                if (!(obj is byte[]))
                {
                    string objValue = ObjectToString(obj);
                    xw.WriteValue(objValue);
                }
                else
                {
                    byte[] byteArr = (obj as byte[]);
                    // Binary values are written as base64 text instead of going through
                    // ObjectToString.
                    xw.WriteBase64(byteArr, 0, byteArr.Length);
                }
                xw.WriteEndElement();
                xw.WriteWhitespace("\r\n");
            }
        }

        public override void RowEnd()
        {
            if (errorMessage == null)
            {
                // Closes the DataTable element that the row's first Cell opened.
                xw.WriteWhitespace("\t");
                xw.WriteEndElement();
                xw.WriteWhitespace("\r\n");

                this.dataRowStarted = false;
            }
        }

        public override void End()
        {
            if (errorMessage == null)
            {
                // Closes DataSet and then the data root, in the reverse order of opening.
                xw.WriteEndElement();
                xw.WriteEndElement();
            }

            // Runs even after an error so the temporary file handle is released; a writer that
            // was never created is skipped.
            if (xw != null)
            {
                xw.Flush();
                xw.Close();
                xw = null;
            }

            if (writer != null)
            {
                writer.Flush();
                writer.Close();
                writer.Dispose();
                writer = null;
            }

            if (errorMessage == null)
            {
                path = GetAbsOutputFilePath(xmlOptions.destFolder, xmlOptions.fileName, ".xml");
                if (xmlOptions.fileCopy != null)
                {
                    pathCopy = GetAbsOutputFilePath(xmlOptions.fileCopy.destFolder, xmlOptions.fileCopy.fileName, ".xml");
                    // Compared case-insensitively; when both resolve to one file, the copy is
                    // dropped so the file is not copied onto itself.
                    if (pathCopy.ToLowerInvariant() == path.ToLowerInvariant())
                    {
                        pathCopy = null;
                    }
                }

                using (Impersonator impersonator = new Impersonator())
                {
                    try
                    {
                        // File.Move fails if the target exists, so an existing file is deleted
                        // first. The copy is made from the moved file, not the temporary one.
                        PrepareOutputFilePath(path);
                        File.Move(tmpPath, path);

                        if (pathCopy != null)
                        {
                            PrepareOutputFilePath(pathCopy);
                            File.Copy(path, pathCopy);
                        }
                    }
                    catch (Exception e)
                    {
                        errorMessage = e.Message;
                    }
                }
            }
        }//End

        /// <summary>
        /// Resolves the folder relative to userToRunAt, then builds the absolute path with the
        /// given extension.
        /// </summary>
        private string GetAbsOutputFilePath(string destFolder, string fileName, string ext)
        {
            string relativeFolderPath = FolderUtils.GetRelFilePathAtAnotherUser(destFolder, userToRunAt);
            string absFilePath = FolderManager.MakeAbsoluteFilePath(relativeFolderPath, fileName, ext);
            return absFilePath;
        }

        /// <summary>
        /// Deletes an existing file; otherwise creates the directory tree, which is not needed when
        /// the file already exists.
        /// </summary>
        private void PrepareOutputFilePath(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }//if
            else
            {
                FolderManager.CreateDirectoryTree(Path.GetDirectoryName(path));
            }//else
        }

        /// <summary>
        /// Stores the message, which GetResultList reports as the failure, and releases the writers.
        /// </summary>
        public override void Error(string errorMessage)
        {
            this.errorMessage = errorMessage;
            if (xw != null)
            {
                try
                {
                    xw.Close();
                    xw = null;
                }catch{}
            }
            if (writer != null)
            {
                try
                {
                    writer.Close();
                    writer.Dispose();
                    writer = null;
                }catch{}
            }
        }//Error

        /// <summary>
        /// A null schemaInfo yields a DataSet with no table, so the schema then describes no
        /// columns.
        /// </summary>
        private DataSet ConvertSchemaToDataSet(SchemaInfo schemaInfo)
        {
            DataSet ds = new DataSet("DataSet");
            DataTable dt = new DataTable("DataTable");
            if (schemaInfo != null)
            {
                int colCount = schemaInfo.Count;
                for (int i = 0; i < colCount; ++i)
                {
                    string colName = schemaInfo.GetColumnName(i);
                    DataColumn dc = new DataColumn(colName, schemaInfo.GetColumnType(i));
                    dt.Columns.Add(dc);
                } //for
                ds.Tables.Add(dt);
            } //if
            return ds;
        } //Convert

        /// <summary>
        /// On success, returns the main file plus the copy, if any, which is created with the extra
        /// true flag. On error, it returns one Xml failure carrying errorMessage.
        /// </summary>
        public override List<SingleExportResult> GetResultList()
        {
            List<SingleExportResult> results = new List<SingleExportResult>();

            if (errorMessage == null)
            {
                results.Add(SingleExportResult_Success.CreateForAbsFile(EEPResultType.Xml, path));
                if (pathCopy != null)
                {
                    results.Add(SingleExportResult_Success.CreateForAbsFile(EEPResultType.Xml, pathCopy, true));
                }//if
            }
            else
            {
                results.Add(new SingleExportResult_Failure(EEPResultType.Xml, "Xml", errorMessage));
            }//if

            return results;
        }

        public override void ForceDispose()
        {
            Dispose();
        }

        public void Dispose()
        {
        }
    }//class XmlExportWriter
}//eXPorter2Worker.reportExport
