// Stand-in for ADODB (ActiveX Data Objects): Connection, Command, Recordset and Field as the AS400 driver calls them, over System.Data.Odbc.
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;

namespace ADODB
{
    public enum ConnectModeEnum { adModeUnknown = 0 }
    public enum IsolationLevelEnum { adXactUnspecified = -1, adXactReadUncommitted = 256, adXactReadCommitted = 4096, adXactRepeatableRead = 65536, adXactSerializable = 1048576 }
    public enum SchemaEnum { adSchemaTables = 20, adSchemaColumns = 4 }
    public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1, adStateConnecting = 2, adStateExecuting = 4, adStateFetching = 8 }

    /// <summary>ADO type codes are the OLE DB type codes.</summary>
    public enum DataTypeEnum
    {
        adEmpty = OleDbType.Empty, adTinyInt = OleDbType.TinyInt, adSmallInt = OleDbType.SmallInt, adInteger = OleDbType.Integer,
        adBigInt = OleDbType.BigInt, adUnsignedTinyInt = OleDbType.UnsignedTinyInt, adUnsignedSmallInt = OleDbType.UnsignedSmallInt,
        adUnsignedInt = OleDbType.UnsignedInt, adUnsignedBigInt = OleDbType.UnsignedBigInt, adSingle = OleDbType.Single,
        adDouble = OleDbType.Double, adCurrency = OleDbType.Currency, adDecimal = OleDbType.Decimal, adNumeric = OleDbType.Numeric,
        adBoolean = OleDbType.Boolean, adError = OleDbType.Error, adVariant = OleDbType.Variant, adIDispatch = OleDbType.IDispatch,
        adIUnknown = OleDbType.IUnknown, adGUID = OleDbType.Guid, adDate = OleDbType.Date, adDBDate = OleDbType.DBDate,
        adDBTime = OleDbType.DBTime, adDBTimeStamp = OleDbType.DBTimeStamp, adBSTR = OleDbType.BSTR, adChar = OleDbType.Char,
        adVarChar = OleDbType.VarChar, adLongVarChar = OleDbType.LongVarChar, adWChar = OleDbType.WChar, adVarWChar = OleDbType.VarWChar,
        adLongVarWChar = OleDbType.LongVarWChar, adBinary = OleDbType.Binary, adVarBinary = OleDbType.VarBinary,
        adLongVarBinary = OleDbType.LongVarBinary, adFileTime = OleDbType.Filetime, adPropVariant = OleDbType.PropVariant,
        adVarNumeric = OleDbType.VarNumeric
    }

    public class Connection
    {
        private OdbcConnection conn;
        private OdbcTransaction transaction;
        public int ConnectionTimeout { get; set; }
        public int CommandTimeout { get; set; }
        public IsolationLevelEnum IsolationLevel { get; set; } = IsolationLevelEnum.adXactReadCommitted;

        /// <summary>Opens the ODBC data source named by ConnectionString (a DSN name or a full ODBC string).</summary>
        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            string connString = ConnectionString.Contains("=") ? ConnectionString : "DSN=" + ConnectionString + ";";
            if (!string.IsNullOrEmpty(UserID)) connString += "UID=" + UserID + ";";
            if (!string.IsNullOrEmpty(Password)) connString += "PWD=" + Password + ";";
            conn = new OdbcConnection(connString);
            conn.ConnectionTimeout = ConnectionTimeout;
            conn.Open();
        }

        public int BeginTrans()
        {
            System.Data.IsolationLevel level =
                IsolationLevel == IsolationLevelEnum.adXactReadUncommitted ? System.Data.IsolationLevel.ReadUncommitted :
                IsolationLevel == IsolationLevelEnum.adXactRepeatableRead ? System.Data.IsolationLevel.RepeatableRead :
                IsolationLevel == IsolationLevelEnum.adXactSerializable ? System.Data.IsolationLevel.Serializable :
                System.Data.IsolationLevel.ReadCommitted;
            transaction = conn.BeginTransaction(level);
            return 1;
        }

        public void Close()
        {
            if (conn == null || conn.State == ConnectionState.Closed) throw new InvalidOperationException("Operation is not allowed when the object is closed.");
            if (transaction != null) { transaction.Dispose(); transaction = null; }
            conn.Close();
        }

        public int State
        {
            get { return conn != null && conn.State == ConnectionState.Open ? (int)ObjectStateEnum.adStateOpen : (int)ObjectStateEnum.adStateClosed; }
        }

        public Recordset Execute(string CommandText, out object RecordsAffected, int Options)
        {
            using (OdbcCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = CommandText;
                cmd.CommandTimeout = CommandTimeout;
                cmd.Transaction = transaction;
                using (OdbcDataReader reader = cmd.ExecuteReader())
                {
                    Recordset rs = new Recordset(reader);
                    RecordsAffected = reader.RecordsAffected;
                    return rs;
                }
            }
        }

        /// <summary>Schema rowsets with the OLE DB column names (TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE, DESCRIPTION, COLUMN_NAME, ...).</summary>
        public Recordset OpenSchema(SchemaEnum Schema, object Restrictions, object SchemaID)
        {
            object[] r = Restrictions as object[] ?? new object[4];
            DataTable dt;
            if (Schema == SchemaEnum.adSchemaTables)
            {
                dt = conn.GetSchema("Tables", new string[] { null, r[1] as string, r[2] as string, null });
                if (r.Length > 3 && r[3] != null)
                {
                    foreach (DataRow row in dt.Select(string.Format("TABLE_TYPE <> '{0}'", ((string)r[3]).Replace("'", "''")))) dt.Rows.Remove(row);
                }
            }
            else
            {
                dt = conn.GetSchema("Columns", new string[] { null, r[1] as string, r[2] as string, r.Length > 3 ? r[3] as string : null });
            }
            foreach (DataColumn col in dt.Columns)
            {
                if (col.ColumnName == "TABLE_CAT") col.ColumnName = "TABLE_CATALOG";
                else if (col.ColumnName == "TABLE_SCHEM") col.ColumnName = "TABLE_SCHEMA";
                else if (col.ColumnName == "REMARKS") col.ColumnName = "DESCRIPTION";
            }
            return new Recordset(dt);
        }

        public Recordset OpenSchema(SchemaEnum Schema, object Restrictions)
        {
            return OpenSchema(Schema, Restrictions, Type.Missing);
        }
    }

    public class CommandClass
    {
        public Connection ActiveConnection { get; set; }
        public int CommandTimeout { get; set; }
        public string CommandText { get; set; }

        /// <summary>Execution goes through the connection and completes before returning, so nothing is left to cancel.</summary>
        public void Cancel()
        {
        }
    }

    /// <summary>A static, fully read recordset positioned on its first row.</summary>
    public class Recordset
    {
        private DataTable table;
        private int position;
        public Fields Fields { get; private set; }

        internal Recordset(DataTable table)
        {
            this.table = table;
            Fields = new Fields(this, table.Columns.Count);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                Fields.items[i] = new Field(this, i, table.Columns[i].ColumnName, ToAdoType(table.Columns[i].DataType),
                    table.Columns[i].MaxLength > 0 ? table.Columns[i].MaxLength : 0, 0);
            }
        }

        internal Recordset(IDataReader reader)
        {
            DataTable schema = reader.GetSchemaTable();
            table = new DataTable();
            Fields = new Fields(this, reader.FieldCount);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                table.Columns.Add(new DataColumn(null, reader.GetFieldType(i)));
                DataRow s = schema.Rows[i];
                int size = s["ColumnSize"] is int ? (int)s["ColumnSize"] : 0;
                byte scale = s["NumericScale"] == DBNull.Value ? (byte)0 : Convert.ToByte(s["NumericScale"]);
                Fields.items[i] = new Field(this, i, reader.GetName(i), ToAdoType(reader.GetFieldType(i)), size, scale);
            }
            object[] values = new object[reader.FieldCount];
            while (reader.Read())
            {
                reader.GetValues(values);
                table.Rows.Add(values);
            }
        }

        public bool EOF { get { return position >= table.Rows.Count; } }

        public void MoveFirst() { position = 0; }

        public void MoveNext()
        {
            if (EOF) throw new InvalidOperationException("Either BOF or EOF is True.");
            position++;
        }

        public void Close() { table = null; }

        internal object GetValue(int ordinal)
        {
            if (EOF) throw new InvalidOperationException("Either BOF or EOF is True.");
            object value = table.Rows[position][ordinal];
            return value == DBNull.Value ? null : value;
        }

        private static DataTypeEnum ToAdoType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return DataTypeEnum.adBoolean;
                case TypeCode.Byte: return DataTypeEnum.adUnsignedTinyInt;
                case TypeCode.SByte: return DataTypeEnum.adTinyInt;
                case TypeCode.Int16: return DataTypeEnum.adSmallInt;
                case TypeCode.Int32: return DataTypeEnum.adInteger;
                case TypeCode.Int64: return DataTypeEnum.adBigInt;
                case TypeCode.Single: return DataTypeEnum.adSingle;
                case TypeCode.Double: return DataTypeEnum.adDouble;
                case TypeCode.Decimal: return DataTypeEnum.adNumeric;
                case TypeCode.DateTime: return DataTypeEnum.adDBTimeStamp;
                case TypeCode.String: return DataTypeEnum.adVarWChar;
            }
            if (type == typeof(byte[])) return DataTypeEnum.adVarBinary;
            if (type == typeof(Guid)) return DataTypeEnum.adGUID;
            if (type == typeof(TimeSpan)) return DataTypeEnum.adDBTime;
            return DataTypeEnum.adVariant;
        }
    }

    public class Fields
    {
        internal Field[] items;
        internal Fields(Recordset rs, int count) { items = new Field[count]; }
        public int Count { get { return items.Length; } }
        public Field this[int index] { get { return items[index]; } }
    }

    public class Field
    {
        private Recordset rs;
        private int ordinal;
        internal Field(Recordset rs, int ordinal, string name, DataTypeEnum type, int definedSize, byte numericScale)
        {
            this.rs = rs; this.ordinal = ordinal; Name = name; Type = type; DefinedSize = definedSize; NumericScale = numericScale;
        }
        public string Name { get; private set; }
        public DataTypeEnum Type { get; private set; }
        public int DefinedSize { get; private set; }
        public byte NumericScale { get; private set; }
        public object Value { get { return rs.GetValue(ordinal); } }
    }
}
