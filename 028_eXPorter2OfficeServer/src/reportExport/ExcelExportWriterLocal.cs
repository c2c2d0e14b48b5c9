/*
 * Exports a report to Excel on the local machine by forwarding every writer call to an
 * ExcelExportWriterInterop built with a caption derived from the export's name. The methods add no
 * logic of their own, so any call order rules are those of the interop writer. The constructor
 * fails when Excel is not installed. Dispose releases the interop writer once and ignores any
 * errors it raises.
 */
using System;
using System.Collections.Generic;
using eXPorter2Utils.exportWriter;
using eXPorter2Common;
using eXPorter2OfficeServer.helpers;

namespace eXPorter2OfficeServer.reportExport
{
    public class ExcelExportWriterLocal
    {
        private ExcelExportWriterInterop excelExportWriterInterop;

        public ExcelExportWriterLocal(EPExportOptions options, string userToRunAt, bool usingSubtotals)
        {
            // When options is null, the name part of the caption is empty: "Export EP. EP name: .
            // Type: local."
            string caption = String.Format("Export EP. EP name: {0}. Type: local.", options != null ? options.epName : "");
            this.excelExportWriterInterop = new ExcelExportWriterInterop(caption, usingSubtotals, options, userToRunAt);

            // The installation check runs after the interop writer is built. If it throws, the
            // caller gets no object to dispose, so the writer that was already built is never
            // disposed.
            if (!ExcelInstallationChecker.IsExcelInstalled())
            {
                throw new Exception("No MS Excel installation is present.");
            }
        }

        public void Begin()
        {
            this.excelExportWriterInterop.Begin();
        }

        public void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            this.excelExportWriterInterop.SchemaTable(schemaInfo, subtotalInfoList);
        }

        public void HeaderCell(string desc, int i)
        {
            this.excelExportWriterInterop.HeaderCell(desc, i);
        }

        public void HeaderEnd()
        {
            this.excelExportWriterInterop.HeaderEnd();
        }

        public void Cell(object obj, int i, string columnName)
        {
            this.excelExportWriterInterop.Cell(obj, i, columnName);
        }

        public void RowEnd()
        {
            this.excelExportWriterInterop.RowEnd();
        }

        public void End()
        {
            this.excelExportWriterInterop.End();
        }

        public void Error(string errorMessage)
        {
            this.excelExportWriterInterop.Error(errorMessage);
        }

        public List<SingleExportResult> GetResultList()
        {
            return this.excelExportWriterInterop.GetResultList();
        }

        /// <summary>
        /// Clearing the field makes a second Dispose do nothing. Exceptions from the interop
        /// writer's Dispose are discarded, so cleanup never throws to the caller.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.excelExportWriterInterop != null)
                {
                    this.excelExportWriterInterop.Dispose();
                    this.excelExportWriterInterop = null;
                }
            }
            catch
            {
            }
        }
    }
}
