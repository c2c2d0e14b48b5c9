/*
 * Reads the lists of tables, views and columns from a native database through an AnyDB connection
 * and keeps them in CAdminBuffer, keyed by DSN name for tables and views and by
 * "dsn::owner::table" for columns. Each public getter first reads the buffer without locking. On a
 * miss it takes that buffer's mutex, checks the buffer again, and only then fetches under
 * impersonation and stores the result. The fetchers open a connection, read the provider's schema
 * rows, filter them, and build dsViewDict rows with default descriptions and a sequence of zero.
 * ExecuteQuery runs free SQL into an all-string DataTable, and ClearTableColumnBuffer empties both
 * buffers for one DSN while holding the matching mutexes.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Utils;
using eXPorter2Worker;
using System;
using System.Data;
using System.Threading;

namespace eXPorter2Logic
{
    /// <summary>
    /// Provides methods for retrieving system dictionary details.
    /// </summary>
    public class CManagerSys
    {
        /// <summary>
        /// Locks before interfacing the buffer.
        /// </summary>
        private static Mutex tablesViewsMutex = new Mutex();
        /// <summary>
        /// Kept separate from tablesViewsMutex, so a slow table-list fetch does not hold up column
        /// lookups. Both are unnamed static mutexes shared by every caller in the process.
        /// </summary>
        private static Mutex columnsMutex = new Mutex();

        /// <summary>
        /// Cache hits return from the unlocked first read and never touch the mutex. When several
        /// threads miss at once, they queue on the mutex, and the later ones find the entry that
        /// the first one added.
        /// </summary>
        public static dsViewDict.SysTablesViewsDataTable GetTablesViews(string dsnName, string username, string password, AnyDB anyDB)
        {
            //------------------------
            // Attempt retrieval from buffer.
            //------------------------
            // This found to be a better way for double checked locking
            // See: http://msdn.microsoft.com/en-us/library/ff650316.aspx
            dsViewDict.SysTablesViewsDataTable sysTablesViews = CAdminBuffer.SysTablesViews.GetFromBuffer(dsnName);
            // A null from the buffer means nothing is stored for this DSN yet.
            if (sysTablesViews == null)
            {
                // WaitOne has no timeout, so a caller waits here for as long as another thread's
                // fetch takes.
                tablesViewsMutex.WaitOne();
                try
                {
                    // Re-check inside lock.
                    sysTablesViews = CAdminBuffer.SysTablesViews.GetFromBuffer(dsnName);
                    // The second check is needed because another thread may have filled the buffer
                    // between the first read and taking the mutex. Without it, the database would
                    // be queried again and AddToBuffer called twice for the same DSN.
                    if (sysTablesViews == null)
                    {
                        //------------------------
                        // Fetch tables and views.
                        //------------------------
                        sysTablesViews = FetchTablesViews(dsnName, username, password, anyDB);
                        //------------------------
                        // Add to buffer.
                        //------------------------
                        CAdminBuffer.SysTablesViews.AddToBuffer(sysTablesViews, dsnName);
                    }
                }
                finally
                {
                    // Releasing in finally keeps a failed fetch, such as a connection error, from
                    // leaving the mutex held. The release runs on the same thread that waited,
                    // which a Mutex requires.
                    tablesViewsMutex.ReleaseMutex();
                }
            }
            return sysTablesViews;
        }

        /// <summary>
        /// Builds a fresh SysTablesViews table from the connection's schema listing. Only rows
        /// whose object type maps to Table or View are kept.
        /// </summary>
        private static dsViewDict.SysTablesViewsDataTable FetchTablesViews(string dsnName, string username, string password, AnyDB anyDB)
        {
            // The impersonation scope covers both the DSN lookup and the whole connection
            // lifetime.
            using (new Impersonator())
            {
                var dsn = CDBManager.GetDSNByName(dsnName, anyDB);
                // Connect to the native database.
                using (var conn = anyDB.GetConnection(dsn, username, password))
                {
                    try
                    {
                        conn.Open();
                        // Column names in these provider-specific schema rows are not fixed, so
                        // each one is resolved through GetSchemaColumnName.
                        DataTable dtDbObjects = conn.GetSchemaTables();
                        dsViewDict.SysTablesViewsDataTable dtTempNativeDBTables = new dsViewDict.SysTablesViewsDataTable();
                        foreach (DataRow drSchemaTableInfo in dtDbObjects.Rows)
                        {
                            string objectName = drSchemaTableInfo[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.ObjectName)].ToString();
                            // The owner stays empty when the provider has no schema support, and
                            // ARTname then falls back to the plain name.
                            string ownerName = "";
                            if (anyDB.supportsDictSchema)
                            {
                                ownerName = drSchemaTableInfo[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.OwnerName)].ToString();
                            }
                            // The provider's object-type string is mapped to EDBItemType, and any
                            // type other than Table or View is skipped.
                            var itemType = conn.GetDBItemType(drSchemaTableInfo[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.ObjectType)].ToString());
                            if (itemType == EDBItemType.Table || itemType == EDBItemType.View)
                            {
                                dsViewDict.SysTablesViewsRow drNewTableView = dtTempNativeDBTables.NewSysTablesViewsRow();
                                drNewTableView.isView = itemType == EDBItemType.View ? true : false;
                                drNewTableView.name = objectName;
                                drNewTableView.owner = ownerName;
                                // With schema support, name "Orders" and owner "dbo" give "Orders
                                // [dbo]".
                                drNewTableView.ARTname = anyDB.supportsDictSchema ? String.Format("{0} [{1}]", drNewTableView.name, drNewTableView.owner) : drNewTableView.name;
                                if (conn.SupportsRemarks)
                                {
                                    object remarks = drSchemaTableInfo[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.Remarks)];
                                    // Remarks stay unset for null, DBNull or whitespace-only
                                    // values, so only non-blank trimmed text is stored.
                                    if (remarks != null && !(remarks is System.DBNull))
                                    {
                                        string r = remarks.ToString().Trim();
                                        if (r.Length > 0)
                                        {
                                            drNewTableView.remarks = r;
                                        }
                                    }
                                }
                                // This must run after name, owner and remarks are set, because the
                                // description is generated from the row itself.
                                drNewTableView.ARTdescription = Utils.RemoveIllegalChars(DictUtils.GenTableDescription(drNewTableView)); // By default, use this as the description.
                                drNewTableView.ARTsequence = 0;
                                dtTempNativeDBTables.AddSysTablesViewsRow(drNewTableView);
                            }
                        }
                        // Returning inside try still runs the finally below, so the connection is
                        // closed before the using block disposes it.
                        return dtTempNativeDBTables;
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns all columns associated with the given parameters.
        /// </summary>
        /// <param name="dsnName"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="ownerName"></param>
        /// <param name="tableName"></param>
        /// <param name="anyDB"></param>
        /// <returns></returns>
        public static dsViewDict.SysColumnsDataTable GetColumns(string dsnName, string username, string password, string ownerName, string tableName, AnyDB anyDB)
        {
            // Example: dsn "Sales", owner "dbo" and table "Orders" give "Sales::dbo::Orders". A
            // null owner concatenates as empty, giving "Sales::::Orders", the same key as an empty
            // owner. This matches FetchColumns, which treats null as "".
            string key = dsnName + "::" + ownerName + "::" + tableName;
            //------------------------
            // Attempt retrieval from buffer.
            //------------------------
            // This found to be a better way for double checked locking
            // See: http://msdn.microsoft.com/en-us/library/ff650316.aspx
            dsViewDict.SysColumnsDataTable sysColumns = CAdminBuffer.SysColumns.GetFromBuffer(key);
            // Same double-checked pattern as GetTablesViews, with the composite key and
            // columnsMutex.
            if (sysColumns == null)
            {
                columnsMutex.WaitOne();
                try
                {
                    // Re-check inside lock.
                    sysColumns = CAdminBuffer.SysColumns.GetFromBuffer(key);
                    // The re-check keeps concurrent misses for the same table from fetching and
                    // buffering it twice.
                    if (sysColumns == null)
                    {
                        //------------------------
                        // Fetch columns.
                        //------------------------
                        sysColumns = FetchColumns(dsnName, username, password, ownerName, tableName, anyDB);
                        //------------------------
                        // Add to buffer.
                        //------------------------
                        CAdminBuffer.SysColumns.AddToBuffer(sysColumns, key);
                    }
                }
                finally
                {
                    // Released in finally so that an exception thrown by FetchColumns cannot leave
                    // the column mutex held.
                    columnsMutex.ReleaseMutex();
                }
            }
            return sysColumns;
        }

        /// <summary>
        /// Rows returned by GetSchemaColumns are filtered again by owner and table name, compared
        /// case-insensitively.
        /// </summary>
        private static dsViewDict.SysColumnsDataTable FetchColumns(string dsnName, string username, string password, string ownerName, string tableName, AnyDB anyDB)
        {
            // An empty owner lets the ToLower comparison below run without a null reference.
            if (ownerName == null) ownerName = ""; // Avoid NPEs

            using (new Impersonator())
            {
                var dsn = CDBManager.GetDSNByName(dsnName, anyDB);
                // Connect to the native database.
                using (var conn = anyDB.GetConnection(dsn, username, password))
                {
                    try
                    {
                        conn.Open();
                        // The owner and table are passed to the provider, but the loop below still
                        // checks each row itself.
                        DataTable dtDbColumns = conn.GetSchemaColumns(ownerName, tableName);
                        dsViewDict.SysColumnsDataTable dtTempNativeDBColumns = new dsViewDict.SysColumnsDataTable();
                        foreach (DataRow drSchemaColumnInfo in dtDbColumns.Rows)
                        {
                            // The owner is only compared when the provider supports schemas. The
                            // comparison lowercases both sides, so "DBO" matches "dbo".
                            if (! anyDB.supportsDictSchema || drSchemaColumnInfo[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.OwnerName)].ToString().ToLower() == ownerName.ToLower())
                            {
                                // Unlike ownerName, tableName is not defaulted above, so it has to
                                // be non-null for this comparison.
                                if (drSchemaColumnInfo[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.ObjectName)].ToString().ToLower() == tableName.ToLower())
                                {
                                    // This column is read by the literal name COLUMN_NAME rather
                                    // than through GetSchemaColumnName, so the provider's column
                                    // schema must contain it.
                                    string columnName = drSchemaColumnInfo["COLUMN_NAME"].ToString();
                                    dsViewDict.SysColumnsRow drNewDbColumn = dtTempNativeDBColumns.NewSysColumnsRow();
                                    drNewDbColumn.name = columnName;

                                    int type;
                                    Nullable<int> length;
                                    // The AnyDB implementation decides the type code and an
                                    // optional length from the raw schema row.
                                    anyDB.GetColumnType(drSchemaColumnInfo, out type, out length);
                                    drNewDbColumn.type = type;
                                    // When the provider reports no length, the length field is
                                    // left unset.
                                    if (length != null) drNewDbColumn.length = (int)length;

                                    if (conn.SupportsRemarks)
                                    {
                                        object remarks = drSchemaColumnInfo[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.Remarks)];
                                        if (remarks != null && !(remarks is System.DBNull))
                                        {
                                            string r = remarks.ToString().Trim();
                                            if (r.Length > 0)
                                            {
                                                drNewDbColumn.remarks = r;

                                            }
                                        }
                                    }
                                    // Default art description to db column name and description.
                                    drNewDbColumn.ARTdescription = Utils.RemoveIllegalChars(GenColumnDescription(drNewDbColumn));
                                    drNewDbColumn.ARTsequence = 0;
                                    dtTempNativeDBColumns.AddSysColumnsRow(drNewDbColumn);
                                }
                            }
                        }
                        return dtTempNativeDBColumns;
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Joins the column name and its remarks, for example name "Price" with remarks "Unit
        /// price" gives "Price - Unit price". A column without remarks yields just "Price", and a
        /// null row yields null.
        /// </summary>
        public static string GenColumnDescription(dsViewDict.SysColumnsRow drColumns)
        {
            if (drColumns != null)
            {
                string s = drColumns.name;
                // IsremarksNull is checked first because reading a DBNull column through a typed
                // DataRow property throws.
                if (!drColumns.IsremarksNull() && !string.IsNullOrEmpty(drColumns.remarks))
                {
                    s += String.Format(" - {0}", drColumns.remarks);
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Executes the given SQL, returning a data table.
        /// </summary>
        /// <param name="dsnName"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="sql"></param>
        /// <param name="anyDB"></param>
        /// <param name="replaceNullWithEmptyString"></param>
        /// <returns></returns>
        public static DataTable ExecuteQuery(string dsnName, string username, string password, string sql, AnyDB anyDB, bool replaceNullWithEmptyString)
        {
            // Each call opens its own connection under impersonation and closes it in finally. The
            // result is an untyped DataTable in which every non-null cell is a string.
            using (new Impersonator())
            {
                var dsn = CDBManager.GetDSNByName(dsnName, anyDB);
                // Connect to the native database.
                using (var conn = anyDB.GetConnection(dsn, username, password))
                {
                    try
                    {
                        conn.Open();
                        using (IAnyCommand cmd = conn.CreateCommand(sql))
                        {
                            IAnyDataReader dr = cmd.ExecuteReader();
                            // Columns added with no arguments get default names (Column1, Column2
                            // and so on) and the string type.
                            DataTable dt = new DataTable();
                            while (dr.Read())
                            {
                                // Columns are created only when the first row is read, so an empty
                                // result set returns a table with no columns and no rows.
                                if (dt.Columns.Count == 0)
                                {
                                    // Add columns
                                    for (int i = 0; i < dr.FieldCount; i++)
                                    {
                                        dt.Columns.Add();
                                    }
                                }
                                DataRow row = dt.NewRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    // When replaceNullWithEmptyString is true, a DBNull value is
                                    // still written, and DBNull's ToString gives "". Otherwise the
                                    // cell is left as DBNull.
                                    if (replaceNullWithEmptyString || ! dr.IsDBNull(i))
                                    {
                                        // Every value is converted with ToString, so numbers and
                                        // dates follow the current culture's formatting.
                                        row[i] = dr.GetValue(i).ToString();
                                    }
                                }
                                dt.Rows.Add(row);
                            }
                            return dt;
                        }
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the given source from buffer.
        /// </summary>
        /// <param name="dsnName"></param>
        public static void ClearTableColumnBuffer(string dsnName)
        {
            // The two mutexes are taken one after the other and never held together, so this
            // method cannot deadlock with the getters, which each hold only one.
            tablesViewsMutex.WaitOne();
            try
            {
                CAdminBuffer.SysTablesViews.Clear(new[] { dsnName });
            }
            finally
            {
                tablesViewsMutex.ReleaseMutex();
            }

            columnsMutex.WaitOne();
            try
            {
                // The column buffer is cleared using only the DSN name, although its entries are
                // stored under "dsn::owner::table" keys.
                CAdminBuffer.SysColumns.Clear(new[] { dsnName });
            }
            finally
            {
                columnsMutex.ReleaseMutex();
            }
        }

    }
}
