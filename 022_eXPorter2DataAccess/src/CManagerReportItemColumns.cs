/*
 * Caches column tables for the report designer in CDesignerBuffer. View columns are keyed by
 * dictionary and view name, and dictionary-table columns by table id, with column types filled in
 * by a caller-supplied delegate at fetch time. Both Get methods read without a lock first, then
 * read again and fetch under their own static mutex. FetchEPColumns and LoadReportTableColumns
 * query the adapter directly and use no buffer. The Clear methods drop buffered entries, under the
 * mutex only if asked.
 */
using System;
using System.Threading;

using eXPorter2Utils;
using eXPorter2Common;

using eXPorter2DataSets;
using eXPorter2DataSets.dsViewReportTableAdapters;

namespace eXPorter2DataAccess
{
    public class CManagerReportItemColumns
    {
        /// <summary>
        /// For example, dict "D" and view "V" give "D \r\n V".
        /// </summary>
        private static string ViewViewColumns_index(string dictName, string viewName)
        {
            return string.Format("{0} \r\n {1}", dictName, viewName);
        }

        public static Mutex viewViewColumnsMutex = new Mutex();

        /// <summary>
        /// Takes dictName first, while ClearViewViewColumnsBuffer and FetchViewViewColumns take
        /// viewName first. Both build the key in the same order, so they address the same entry.
        /// </summary>
        public static dsViewReport.ViewReportItemColumnDataTable GetViewColumns(string dictName, string viewName)
        {
            string index = CManagerReportItemColumns.ViewViewColumns_index(dictName, viewName);

            dsViewReport.ViewReportItemColumnDataTable value = CDesignerBuffer.ViewViewColumns.GetFromBuffer(index);

            if (value == null)
            {
                viewViewColumnsMutex.WaitOne();
                try
                {
                    value = CDesignerBuffer.ViewViewColumns.GetFromBuffer(index);

                    if (value == null)
                    {
                        value = CManagerReportItemColumns.FetchViewViewColumns(viewName, dictName);
                        CDesignerBuffer.ViewViewColumns.AddToBuffer(value, index);
                    }
                }
                finally
                {
                    viewViewColumnsMutex.ReleaseMutex();
                }
            }

            return value;
        }

        /// <summary>
        /// Not buffered: each call opens a new adapter and runs the query.
        /// </summary>
        public static dsViewReport.ViewReportItemColumnDataTable FetchEPColumns(string epName, string dictName)
        {
            using (ViewReportItemColumnTableAdapter adapter = AdapterManager.Create<ViewReportItemColumnTableAdapter>())
            {
                dsViewReport.ViewReportItemColumnDataTable result = adapter.GetDataByEPName(dictName, epName);
                return result;
            }
        }

        private static dsViewReport.ViewReportItemColumnDataTable FetchViewViewColumns(string viewName, string dictName)
        {
            using (ViewReportItemColumnTableAdapter adapter = AdapterManager.Create<ViewReportItemColumnTableAdapter>())
            {
                dsViewReport.ViewReportItemColumnDataTable result = adapter.GetDataByViewName(viewName, dictName);
                return result;
            }
        }

        public static void ClearViewViewColumnsBuffer(bool useMutex, string viewName, string dictName)
        {
            if (useMutex)
                viewViewColumnsMutex.WaitOne();
            string index = CManagerReportItemColumns.ViewViewColumns_index(dictName, viewName);
            CDesignerBuffer.ViewViewColumns.Clear(new string[] { index });
            if (useMutex)
                viewViewColumnsMutex.ReleaseMutex();
        }

        /// <summary>
        /// Maps a column's DataType and optional MaxLength to an EColumnType, which
        /// FetchViewDictTableColumns stores in each row's ColumnType as a byte.
        /// </summary>
        public delegate EColumnType GetColumnTypeDelegate(int dataType, Nullable<int> maxLength);

        /// <summary>
        /// The buffer key is idDictTable alone. The delegate runs only when the table is fetched,
        /// so later calls with a different delegate receive the types computed by whichever call
        /// filled the buffer.
        /// </summary>
        public static dsViewReport.ViewReportItemColumnDataTable GetDictTableColumns(int idDictTable, GetColumnTypeDelegate getColumnTypeDelegate)
        {
            dsViewReport.ViewReportItemColumnDataTable value = CDesignerBuffer.ViewDictTableColumns.GetFromBuffer(idDictTable);

            if (value == null)
            {
                viewDictTableColumnsMutex.WaitOne();
                try
                {
                    value = CDesignerBuffer.ViewDictTableColumns.GetFromBuffer(idDictTable);

                    if (value == null)
                    {
                        value = CManagerReportItemColumns.FetchViewDictTableColumns(idDictTable, getColumnTypeDelegate);
                        CDesignerBuffer.ViewDictTableColumns.AddToBuffer(value, idDictTable);
                    }
                }
                finally
                {
                    viewDictTableColumnsMutex.ReleaseMutex();
                }
            }

            return value;
        }

        private static dsViewReport.ViewReportItemColumnDataTable FetchViewDictTableColumns(int idDictTable, GetColumnTypeDelegate getColumnTypeDelegate)
        {
            using (ViewReportItemColumnTableAdapter adapter = AdapterManager.Create<ViewReportItemColumnTableAdapter>())
            {
                dsViewReport.ViewReportItemColumnDataTable result = adapter.GetDataByIDDictTable(idDictTable);

                foreach (dsViewReport.ViewReportItemColumnRow drColumn in result)
                {
                    // A null MaxLength reaches the delegate as an empty Nullable<int>. Reading
                    // MaxLength directly would throw for such a row.
                    drColumn.ColumnType =
                        (byte)getColumnTypeDelegate(drColumn.DataType,
                            drColumn.IsMaxLengthNull()
                                ? new Nullable<int>()
                                : new Nullable<int>(drColumn.MaxLength));
                }

                return result;
            }
        }

        public static void ClearViewDictTableColumnsBuffer(bool useMutex, int idDictTable)
        {
            if (useMutex)
                viewDictTableColumnsMutex.WaitOne();
            CDesignerBuffer.ViewDictTableColumns.Clear(new int[] { idDictTable });
            if (useMutex)
                viewDictTableColumnsMutex.ReleaseMutex();
        }

        /// <summary>
        /// Calls Clear with no key list, unlike the overload above, which passes a single id.
        /// </summary>
        public static void ClearViewDictTableColumnsBuffer(bool useMutex)
        {
            if (useMutex)
                viewDictTableColumnsMutex.WaitOne();
            CDesignerBuffer.ViewDictTableColumns.Clear();
            if (useMutex)
                viewDictTableColumnsMutex.ReleaseMutex();
        }

        /// <summary>
        /// Returns the adapter's result for the report table directly, with no buffering.
        /// </summary>
        public static dsViewReport.ViewReportItemColumnDataTable LoadReportTableColumns(int idReportTable)
        {
            using (ViewReportItemColumnTableAdapter adapter = AdapterManager.Create<ViewReportItemColumnTableAdapter>())
            {
                return adapter.OpenReportTable(idReportTable);
            }
        }

        /// <summary>
        /// As a static field with an initializer, it is set up before any static method of the
        /// class runs, so declaring it after its users is fine.
        /// </summary>
        private static Mutex viewDictTableColumnsMutex = new Mutex();
    }
}
