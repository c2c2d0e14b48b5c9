/*
 * Base class for output writers that receive a table's schema, header cells, row cells and row
 * ends one call at a time, and report their outputs as SingleExportResult entries. It supplies the
 * shared conversion of cell values to text, with double and date formats that subclasses can
 * override.
 */
using System;
using System.Collections.Generic;

namespace eXPorter2Utils.exportWriter
{
    public abstract class ExportWriter
    {
        public delegate string GetDownloadAddressDelegate(string filename, string relativePath);
        protected readonly string _doubleFormat = "0.00";
        protected readonly string _dateTimeFormat;
        public ExportWriter(eXPorter2Common.EPExportOptions options)
        {
            // Options may be null, leaving the date format null so dates use DateTime's default
            // ToString format.
            _dateTimeFormat = options?.dateTimeFormat;
        }
        public abstract void Begin();
        public abstract void SchemaTable(eXPorter2Common.SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList);
        public abstract void HeaderCell(string desc, int i);
        public abstract void HeaderEnd();
        public abstract void Cell(object obj, int i, string columnName);
        public abstract void RowEnd();
        public abstract void End();
        public abstract void Error(string errorMessage);
        public abstract List<SingleExportResult> GetResultList();
        public abstract void ForceDispose();
        protected virtual string GetDateTimeFormat()
        {
            return _dateTimeFormat;
        }
        protected virtual string GetDoubleFormat()
        {
            return _doubleFormat;
        }
        /// <summary>
        /// Doubles use two decimals by default, so 3.14159 gives "3.14" with the current culture's
        /// separator. DateTimes use GetDateTimeFormat, null gives an empty string, and any other
        /// type uses its own ToString.
        /// </summary>
        protected string ObjectToString(object value)
        {
            if (value is Double)
                return ((Double)value).ToString(GetDoubleFormat());
            if (value is DateTime)
                return ((DateTime)value).ToString(GetDateTimeFormat());
            return (value ?? "").ToString();
        }
    }
}
