/*
 * Exports report rows into a Microsoft Access database through OLE DB. Begin resolves the
 * destination file while impersonating, copies an empty template database there if the file is
 * missing, then opens a connection with a ReadCommitted transaction. SchemaTable either appends to
 * a table whose column names match or creates one. In replace mode it drops the table, and if the
 * table cannot be dropped or recreated it switches to a temporary database and a vacant table
 * name. It then prepares a parameterized INSERT that Cell and RowEnd feed one row at a time. The
 * shared errorMessage field decides whether later steps run, whether End commits or rolls back,
 * and what GetResultList reports, so the expected order is Begin, SchemaTable, Cell and RowEnd per
 * row, then End.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.OleDb;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;

namespace eXPorter2Worker.reportExport
{
    /// <summary>
    /// Write to a Microsoft Access database.
    /// </summary>
    public class AccessExportWriter : eXPorter2Utils.exportWriter.ExportWriter, IDisposable
    {
        /// <summary>
        /// Width used for every Access text column, for string parameter sizes and for truncating
        /// long strings before insert, so all three stay consistent.
        /// </summary>
        private static readonly int ACCESS_TEXT_COLUMN_SIZE = 255;

        private EPAccessExportOptions accessOptions;

        /// <summary>
        /// User whose folder the destination folder is resolved against in Begin.
        /// </summary>
        private string userToRunAt;

        /// <summary>
        /// The connection and transaction below are shared by every command this writer runs. OLE
        /// DB rejects commands on a connection with a pending transaction unless the command's
        /// Transaction is set, so each command is enlisted.
        /// </summary>
        private OleDbConnection oleDBConn;

        private OleDbTransaction oleTransaction;

        /// <summary>
        /// Destination database path reported by GetResultList; it is not changed when data is
        /// redirected to the temporary database.
        /// </summary>
        private string path;

        /// <summary>
        /// Null means no failure so far; once set, SchemaTable, Cell and RowEnd do nothing and End
        /// rolls back instead of committing.
        /// </summary>
        private string errorMessage;

        /// <summary>
        /// Row buffer with one slot per schema column, filled by Cell and reused for every row
        /// without being cleared.
        /// </summary>
        private object[] objArray;

        private OleDbCommand insertCmd;

        /// <summary>
        /// Message from the last failed drop, kept so CreateTable can report it together with its
        /// own failure.
        /// </summary>
        private string dropTableErrorMsg;

        /// <summary>
        /// Table name for MS Access in a case when 'replace if exists' is checked and the specified destination table already exists and accessible.
        /// </summary>
        public string tmpTableName;

        /// <summary>
        /// Cache for tmpDbPath, so the extension in effect on first access fixes the temporary file
        /// name.
        /// </summary>
        string _tmpDbPath;

        /// <summary>
        /// File extension of destination MS database.
        /// </summary>
        private string extension
        {
            get
            {
                // Chooses the newer .accdb format when use2007FileFormat is set, otherwise .mdb;
                // the same extension selects the empty template in CreateDatabase.
                return accessOptions.use2007FileFormat ? ".accdb" : ".mdb";
            }
        }

        /// <summary>
        /// Absolute path of temporary MS access database.
        /// </summary>
        private string tmpDbPath
        {
            get
            {
                // Builds the path lazily, e.g. with the .mdb option it resolves to the application
                // directory followed by App_Data\tmp.mdb.
                if (_tmpDbPath == null)
                {
                    _tmpDbPath = string.Format("{0}App_Data\\tmp{1}", FolderManager.GetAppDirectory(), extension);
                }

                return _tmpDbPath;
            }
        }

        /// <summary>
        /// Returns the temporary database path, creating the file from the empty template first if
        /// it does not exist; a copy failure is thrown as an exception carrying the copy error
        /// text.
        /// </summary>
        public string GetTmpDBPath()
        {
            if (!File.Exists(tmpDbPath))
            {
                string errMsg = CreateDatabase(tmpDbPath);

                if (errMsg != null)
                {
                    throw new Exception(errMsg);
                }
            }

            return tmpDbPath;
        }

        /// <summary>
        /// Deletes the temporary database if present; any exception from the check or delete is
        /// swallowed.
        /// </summary>
        public bool TryDeleteTmpDB()
        {
            try
            {
                if (File.Exists(tmpDbPath))
                {
                    File.Delete(tmpDbPath);
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="options"></param>
        /// <param name="userToRunAt"></param>
        public AccessExportWriter(EPExportOptions options, string userToRunAt) : base(options)
        {
            this.accessOptions = options.accessOptions;
            this.userToRunAt = userToRunAt;
        }

        /// <summary>
        /// Open database connection.
        /// </summary>
        /// <param name="filepath"></param>
        private void OpenDatabase(string filepath)
        {
            try
            {
                string connString;

                // Jet 4.0 or ACE 12.0 is chosen by application configuration; the path is quoted
                // inside the connection string, so single quotes in it are escaped.
                if (AppConfiguration.UseMSAccessDriverJet)
                {
                    connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';", Common.EscapeValueForSqlQuotes(filepath));
                }
                else
                {
                    connString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';", Common.EscapeValueForSqlQuotes(filepath));
                }

                oleDBConn = new OleDbConnection(connString);
                oleDBConn.Open();

                // All writes go into this one transaction, which End commits or rolls back as a
                // whole.
                oleTransaction = oleDBConn.BeginTransaction(IsolationLevel.ReadCommitted);
            }
            catch (Exception ex)
            {
                // Failures are recorded rather than thrown; oleDBConn may then exist but be
                // closed, which is why End and Error check its State.
                errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Create new database file at the specified path.
        /// </summary>
        /// <param name="filepath"></param>
        private string CreateDatabase(string filepath)
        {
            try
            {
                //If destination file doesn't exist, create it by coping from an empty database file
                string source = string.Format("{0}Install\\empty{1}", FolderManager.GetAppDirectory(), extension);

                // File.Copy is called without overwrite, so callers only use this after confirming
                // the destination file is absent.
                File.Copy(source, filepath);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            // Null signals success; callers store the return value directly into an error field.
            return null;
        }

        /// <summary>
        /// Runs DROP TABLE inside the given transaction and lets any failure propagate to the
        /// caller.
        /// </summary>
        public static void DropTable(OleDbConnection oleDBConn, OleDbTransaction oleTransaction, string tableName)
        {
            OleDbCommand cmd = new OleDbCommand
            {
                Connection = oleDBConn,
                Transaction = oleTransaction,
                CommandText = string.Format("DROP TABLE [{0}]", Common.EscapeValueForSqlBrackets(tableName))
            };

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Drop the specified table.
        /// </summary>
        /// <param name="tableName"></param>
        private bool DropTable(string tableName)
        {
            try
            {
                DropTable(oleDBConn, oleTransaction, tableName);

                return true;
            }
            catch (Exception ex)
            {
                // Failure is reported through the return value, with the message kept for
                // CreateTable's combined error text.
                dropTableErrorMsg = ex.Message;

                return false;
            }
        }

        /// <summary>
        /// Indicates whether the table exists or not.
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private bool TableExists(string tableName)
        {
            try
            {
                // Probes for a table by trying to create a one-column table with that name inside
                // the current transaction.
                string sql = string.Format("CREATE TABLE [{0}] ( [col1] Integer NULL )", Common.EscapeValueForSqlBrackets(tableName));

                OleDbCommand cmdExist = new OleDbCommand
                {
                    Connection = oleDBConn,
                    Transaction = oleTransaction,
                    CommandText = sql
                };

                cmdExist.ExecuteNonQuery();

                // Creation succeeded, so the name was free; the probe table is dropped again and
                // the method reports that no table exists.
                DropTable(tableName);

                return false;
            }
            catch
            {
                // Any failure of the probe counts as "exists", so a name that cannot be created
                // for any other reason is treated the same way.
                return true;
            }
        }

        /// <summary>
        /// Some illegal characters in column name will be removed.
        /// </summary>
        /// <param name="columName"></param>
        /// <returns></returns>
        private string RemoveIllegalChars(string columName)
        {
            // Strips backticks and exclamation marks; CreateTable and CreateInsertCmd both apply
            // it so their column lists match.
            return columName.Replace("`", "").Replace("!", "");
        }

        /// <summary>
        /// Tries tmpTable, then tmpTable1, tmpTable2 and so on, using TableExists for each
        /// candidate, and returns the first name that can be created.
        /// </summary>
        private string GetTmpTableName()
        {
            string mainTmpTableName = "tmpTable";

            string tmpTable = mainTmpTableName;

            int i = 0;

            while (TableExists(tmpTable))
            {
                tmpTable = string.Format("{0}{1}", mainTmpTableName, ++i);

                // After tmpTable200 is found taken, i reaches 201 and the method throws, so 201
                // names are tried in total; the exception propagates out of SchemaTable to its
                // caller.
                if (i > 200)
                {
                    throw new Exception("Cannot generate a vacant MS Access table name.");
                }
            }

            return tmpTable;
        }

        private void CreateTable(string tableName, SchemaInfo schemaInfo)
        {
            try
            {
                // Builds statements such as CREATE TABLE [T] ( [Name] Text (255) NULL,[Qty]
                // Integer NULL ) for a string column Name and an integer column Qty.
                StringBuilder sb = new StringBuilder("CREATE TABLE [" + Common.EscapeValueForSqlBrackets(tableName) + "] ( ");

                string comma = ",";

                for (int i = 0; i < schemaInfo.Count; i++)
                {
                    string columName = schemaInfo.GetColumnName(i);
                    sb.Append("[" + Common.EscapeValueForSqlBrackets(RemoveIllegalChars(columName)) + "] ");
                    string typeName = GetSqlAccessColumnString(schemaInfo, i);
                    sb.Append(typeName);
                    sb.Append(comma);
                }
                // Removes the comma appended after the last column definition.
                sb.Remove(sb.Length - comma.Length, comma.Length);
                sb.Append(" )");

                OleDbCommand cmd = new OleDbCommand
                {
                    Connection = oleDBConn,
                    Transaction = oleTransaction,
                    CommandText = sb.ToString()
                };

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                //Below code is here not to confuse.
                if (accessOptions.replace == EAccessReplace._replaceIfExists && dropTableErrorMsg != null)
                {
                    // In replace mode an earlier drop failure may be the real cause of the create
                    // failure, so both messages are reported, e.g. "drop error" OR "create error".
                    errorMessage = string.Format("\"{0}\" OR \"{1}\"", dropTableErrorMsg, ex.Message);
                }
                else
                {
                    errorMessage = ex.Message;
                }
            }
        }

        /// <summary>
        /// Get the part of SQL column query string, including 'Data type' and 'Nullable'.
        /// </summary>
        /// <param name="schemaInfo"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        private string GetSqlAccessColumnString(SchemaInfo schemaInfo, int colIndex)
        {
            bool nullable = true;

            // nullable is fixed to true, so every generated column accepts NULL, matching
            // InsertData's use of DBNull for null cells.
            return GetAccessColumnTypeString(schemaInfo.GetOleDbType(colIndex)) + (nullable ? " NULL" : " NOT NULL");
        }

        /// <summary>
        /// Maps the schema's OLE DB type to an Access column type for CreateTable; an unmapped type
        /// throws, and CreateTable records that as errorMessage.
        /// </summary>
        private string GetAccessColumnTypeString(OleDbType oleDbType)
        {
            switch (oleDbType)
            {
                case OleDbType.BigInt:
                    return "Integer";

                case OleDbType.Binary:
                    return "Binary";

                case OleDbType.Boolean:
                    return "Bit";

                case OleDbType.LongVarBinary: //Image
                    return "OLEObject";

                case OleDbType.Char:
                case OleDbType.WChar:
                case OleDbType.VarChar:
                case OleDbType.LongVarChar:
                case OleDbType.VarWChar:
                case OleDbType.LongVarWChar:
                    // All character types, including long ones, become Text (255), which is why
                    // InsertData truncates longer strings.
                    return string.Format("Text ({0})", ACCESS_TEXT_COLUMN_SIZE);

                case OleDbType.Date:
                    return "Date";

                case OleDbType.DBTimeStamp:
                    return "DateTime";

                case OleDbType.Currency:
                    return "Currency";

                case OleDbType.Double:
                // Decimal and Numeric are stored as Double, matching the Double parameter type set
                // in CreateInsertCmd and the decimal-to-double conversion in InsertData.
                case OleDbType.Decimal:
                case OleDbType.Numeric:
                    return "Double";

                case OleDbType.Integer:
                    return "Integer";

                case OleDbType.Single:
                    return "Single";

                case OleDbType.SmallInt:
                    return "Short";

                case OleDbType.Variant:
                    return "OLEObject";

                case OleDbType.UnsignedTinyInt:
                    return "Byte";

                case OleDbType.Guid:
                    return "Guid";

                case OleDbType.VarBinary:
                    return "Binary";

                default:
                    throw new Exception(string.Format("OleDbType '{0}' is not supported.", oleDbType));
            }
        }

        /// <summary>
        /// Insert data into opended conneciton.
        /// </summary>
        /// <param name="objArray">Object array.</param>
        private void InsertData(object[] objArray)
        {
            try
            {
                OleDbParameter p;

                for (int i = 0; i < objArray.Length; i++)
                {
                    // Each value is converted in place in the shared row buffer before being bound
                    // to the parameter at the same index.
                    if (objArray[i] != null)
                    {
                        // Decimal values are converted to double because their parameters were
                        // declared as Double in CreateInsertCmd.
                        if (objArray[i].GetType() == typeof(decimal))
                        {
                            objArray[i] = (double)(decimal)objArray[i];
                        }

                        p = insertCmd.Parameters["@p" + i.ToString()];

                        //for variant we need to convert TImeSpan to a string
                        if (p.OleDbType == OleDbType.Variant && objArray[i] != null && objArray[i].GetType() == typeof(TimeSpan))
                        {
                            objArray[i] = objArray[i].ToString();
                        }

                        // Strings longer than 255 characters are cut to fit the column, e.g. a
                        // 300-character value keeps its first 255 characters.
                        if (objArray[i].GetType() == typeof(string) && objArray[i].ToString().Length > ACCESS_TEXT_COLUMN_SIZE)
                        {
                            objArray[i] = objArray[i].ToString().Substring(0, ACCESS_TEXT_COLUMN_SIZE);
                        }
                    }

                    else
                    {
                        // Null cells are written as DBNull so the parameter sends a database NULL.
                        objArray[i] = System.DBNull.Value;
                    }

                    insertCmd.Parameters["@p" + i.ToString()].Value = objArray[i];
                }

                insertCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // An insert failure stops further rows through the errorMessage check in RowEnd,
                // and End then rolls back every row already inserted.
                errorMessage = ex.Message;
            }
        }

        public override void Begin()
        {
            using (new Impersonator())
            {
                // Resolves the destination folder for userToRunAt and combines it with the
                // database name and extension; the result is kept in path for GetResultList.
                path = FolderManager.MakeAbsoluteFilePath(FolderUtils.GetRelFilePathAtAnotherUser(accessOptions.destFolder, userToRunAt), accessOptions.databaseName, extension);

                Begin(path);
            }

        }

        /// <summary>
        /// The parameter shadows the path field, so opening the temporary database here leaves the
        /// reported destination unchanged.
        /// </summary>
        private void Begin(string path)
        {
            using (new Impersonator())
            {
                // A missing file is first created from the template, and a copy error goes into
                // errorMessage; OpenDatabase still runs and overwrites that message if the open
                // also fails.
                if (!File.Exists(path))
                {
                    errorMessage = CreateDatabase(path);
                }

                OpenDatabase(path);
            }
        }

        /// <summary>
        /// Prepares the destination table according to the replace option and then builds the
        /// insert command for it.
        /// </summary>
        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            if (errorMessage == null)
            {
                string tableName = accessOptions.tableName;

                if (accessOptions.replace == EAccessReplace._append)
                {
                    DataTable dtSchema;

                    try
                    {
                        // Reads the column list of the named table; the restriction array follows
                        // catalog, schema, table, column order.
                        dtSchema = oleDBConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });
                    }
                    catch
                    {
                        dtSchema = null;
                    }

                    // A failed schema query or an empty column list is treated as a missing table,
                    // which is then created.
                    if (dtSchema != null && dtSchema.Rows.Count > 0) //If table exists...
                    {
                        // Appending is refused when column names differ; returning early leaves
                        // insertCmd unbuilt while errorMessage blocks Cell and RowEnd.
                        if (!CompareSchemas(dtSchema, schemaInfo))
                        {
                            errorMessage = string.Format("Cannot append data to MS Access table '{0}' as the schema of current records does not match with the contents of the table.", tableName);

                            return;
                        }
                    }
                    else
                    {
                        CreateTable(tableName, schemaInfo);
                    }
                }
                else //eAccessReplace == _replaceIfExists
                {
                    //First try to drop the table ...
                    bool dt = false;

                    // A failed drop is not an error in itself; the table may simply not exist.
                    bool dropsuccess = DropTable(tableName);

                    if (!dropsuccess)
                    {
                        // If the drop failed but a table with that name still cannot be created,
                        // the existing table is assumed to be locked.
                        bool tableexists = TableExists(tableName);
                        if (tableexists)  // ... then determine whether it can be overwritable or not,  by trying to create a table with the same name.
                        {
                            dt = true; //Failure of drop the table now depends on open records
                        }
                    }

                    if (dt)
                    {
                        // End commits and closes the destination connection, since OpenDatabase
                        // replaces the shared connection and transaction fields with ones for the
                        // temporary database.
                        End();
                        Begin(GetTmpDBPath());

                        // tmpTableName is public, so callers can tell that data went to this table
                        // in the temporary database instead of the requested one.
                        tmpTableName = GetTmpTableName();

                        tableName = tmpTableName;
                    }

                    CreateTable(tableName, schemaInfo);
                }

                // Built even after a CreateTable failure; in that case errorMessage keeps rows
                // from being inserted.
                CreateInsertCmd(schemaInfo, tableName);
            }
        }

        /// <summary>
        /// Succeeds when the column counts match and each schema column name appears among the
        /// table's COLUMN_NAME values, ignoring case; types are not compared. For example, a schema
        /// with ID and Name matches table columns id and name.
        /// </summary>
        private bool CompareSchemas(DataTable dtOldSchema, SchemaInfo schemaInfo)
        {
            if (schemaInfo.Count != dtOldSchema.Rows.Count)
            {
                return false;
            }

            for (int i = 0; i < schemaInfo.Count; i++)
            {
                bool exists = false;

                string colName = schemaInfo.GetColumnName(i).ToLower();

                foreach (DataRow row in dtOldSchema.Rows)
                {
                    if (row["COLUMN_NAME"].ToString().ToLower() == colName)
                    {
                        exists = true;
                        break;
                    }
                }

                if (!exists)
                {
                    return false;
                }
            }

            return true;
        }

        private void CreateInsertCmd(SchemaInfo schemaInfo, string tableName)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [" + Common.EscapeValueForSqlBrackets(tableName) + "] (");

            string comma = ",";

            for (int i = 0; i < schemaInfo.Count; i++)
            {
                string columName = schemaInfo.GetColumnName(i);
                sb.Append("[" + Common.EscapeValueForSqlBrackets(RemoveIllegalChars(columName)) + "]");
                sb.Append(comma);
            }
            sb.Remove(sb.Length - comma.Length, comma.Length);
            sb.Append(") VALUES (");
            // Parameter markers are numbered by column index, the same names InsertData uses to
            // look parameters up.
            for (int i = 0; i < schemaInfo.Count; i++)
            {
                sb.Append("@p");
                sb.Append(i);
                sb.Append(comma);
            }
            sb.Remove(sb.Length - comma.Length, comma.Length);
            sb.Append(")");
            insertCmd = new OleDbCommand();
            insertCmd.Connection = oleDBConn;
            insertCmd.Transaction = oleTransaction;
            insertCmd.CommandText = sb.ToString();
            // Parameters are added in column order, which matters because OLE DB binds parameters
            // by position rather than by name.
            for (int i = 0; i < schemaInfo.Count; i++)
            {
                Type type = schemaInfo.GetColumnType(i);
                OleDbType oleDbType = schemaInfo.GetOleDbType(i);

                // Decimal and Numeric become Double here to match the Double columns created for
                // them.
                if (oleDbType == OleDbType.Numeric || oleDbType == OleDbType.Decimal)
                {
                    oleDbType = OleDbType.Double;
                }

                int size = 0;
                if (type == typeof(string))
                {
                    size = ACCESS_TEXT_COLUMN_SIZE;
                }

                // String parameters get size 255 to match the text columns; other types use size
                // 0, and the parameters are input-only and nullable.
                OleDbParameter p = new OleDbParameter("@p" + i.ToString(), oleDbType, size, System.Data.ParameterDirection.Input, true, (byte)(0), (byte)(0), "", System.Data.DataRowVersion.Current, null);
                insertCmd.Parameters.Add(p);
            }
            // Allocates the row buffer that Cell fills for each row.
            objArray = new object[schemaInfo.Count];
        }

        /// <summary>
        /// Access tables need no header row, so header calls are ignored.
        /// </summary>
        public override void HeaderCell(string desc, int i)
        {}

        public override void HeaderEnd()
        {}

        public override void Cell(object obj, int i, string columnName)
        {
            if (errorMessage == null)
            {
                // Stores the value at the schema column's index; a slot not set for a row keeps
                // the value from the previous row.
                objArray[i] = obj;
            }
        }

        public override void RowEnd()
        {
            if (errorMessage == null)
            {
                // Inserts the buffered row immediately, inside the open transaction.
                InsertData(objArray);
            }
        }

        public override void End()
        {
            if (oleDBConn != null)
            {
                if (oleDBConn.State == ConnectionState.Open)
                {
                    // Commits only when no error was recorded, so any failure discards everything
                    // written in this transaction.
                    if (errorMessage == null)
                    {
                        oleTransaction.Commit();
                    }
                    else
                    {
                        oleTransaction.Rollback();
                    }

                    oleDBConn.Close();
                }

                // Clearing the connection makes later End, Error or Dispose calls do nothing.
                oleDBConn = null;
            }
        }

        /// <summary>
        /// Records the caller's error, rolls back everything written so far and closes the
        /// connection.
        /// </summary>
        public override void Error(string errorMessage)
        {
            this.errorMessage = errorMessage;
            if (oleDBConn != null)
            {
                if (oleDBConn.State == ConnectionState.Open)
                {
                    oleTransaction.Rollback();
                    oleDBConn.Close();
                }

                oleDBConn = null;
            }
        }

        /// <summary>
        /// Reports success with the destination path, or failure with errorMessage under the label
        /// Access.
        /// </summary>
        public override List<SingleExportResult> GetResultList()
        {
            List<SingleExportResult> resultList = new List<SingleExportResult>();

            if (errorMessage == null)
            {
                resultList.Add(SingleExportResult_Success.CreateForAbsFile(EEPResultType._database, path));
            }
            else
            {
                resultList.Add(new SingleExportResult_Failure(EEPResultType._database, "Access", errorMessage));
            }

            return resultList;
        }

        /// <summary>
        /// Goes through Dispose to End, so a forced dispose with no recorded error commits the rows
        /// inserted so far.
        /// </summary>
        public override void ForceDispose()
        {
            Dispose();
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose only finishes the connection through End; calling it again after End or Error
        /// has no effect.
        /// </summary>
        public void Dispose()
        {
            End();
        }

        #endregion
    }
}
