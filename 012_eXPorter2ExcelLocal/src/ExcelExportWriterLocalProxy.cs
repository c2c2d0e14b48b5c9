/*
 * Forwards every ExportWriter call to one ExcelExportWriterLocal built in the constructor and adds
 * no logic of its own. That covers Begin, schema, header cells, data cells, row and document ends,
 * errors and result retrieval. The call order the caller uses passes through unchanged.
 * ForceDispose and Dispose both release the inner writer and clear the reference. After that, any
 * forwarding call would throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using eXPorter2ExcelLocal;
using eXPorter2Configuration;
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    //======================================================================
    public class ExcelExportWriterLocalProxy : ExportWriter, IDisposable
    {
        /// <summary>
        /// Owned by this proxy: created in the constructor, then disposed and set to null by
        /// Dispose.
        /// </summary>
        private ExcelExportWriterLocal excelExportWriterLocal;

        //*************
        public ExcelExportWriterLocalProxy(EPExportOptions options,
            string userToRunAt, bool usingSubtotals)
            : base(options)
        {
            // The same options instance also goes to the base ExportWriter, so proxy and inner
            // writer are built from identical settings.
            this.excelExportWriterLocal = new ExcelExportWriterLocal(options, userToRunAt, usingSubtotals);
        }

        //*************
        public override void Begin()
        {
            this.excelExportWriterLocal.Begin();
        }

        //*************
        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            this.excelExportWriterLocal.SchemaTable(schemaInfo, subtotalInfoList);
        }

        //*************
        public override void HeaderCell(string desc, int i)
        {
            this.excelExportWriterLocal.HeaderCell(desc, i);
        }

        //*************
        public override void HeaderEnd()
        {
            this.excelExportWriterLocal.HeaderEnd();
        }

        //***********
        public override void Cell(object obj, int i, string columnName)
        {
            this.excelExportWriterLocal.Cell(obj, i, columnName);
        }

        //*************
        public override void RowEnd()
        {
            this.excelExportWriterLocal.RowEnd();
        }

        //*************
        public override void End()
        {
            this.excelExportWriterLocal.End();
        }

        //*************
        public override void Error(string errorMessage)
        {
            this.excelExportWriterLocal.Error(errorMessage);
        }

        //*************
        public override List<SingleExportResult> GetResultList()
        {
            return this.excelExportWriterLocal.GetResultList();
        }

        //*******************
        public override void ForceDispose()
        {
            // Same effect as Dispose, reachable through the ExportWriter base type.
            this.Dispose();
        }

        //*******************
        public void Dispose()
        {
            // Errors from the inner Dispose are swallowed. If it throws, the reference stays set
            // and a later Dispose tries again. After a successful call, the null check makes
            // repeats do nothing.
            try
            {
                if (this.excelExportWriterLocal != null)
                {
                    this.excelExportWriterLocal.Dispose();
                    this.excelExportWriterLocal = null;
                }
            }
            catch { }
        }


    }
}
