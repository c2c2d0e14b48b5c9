/*
 * Answers column metadata questions from a reader's schema DataTable, in which row i describes
 * result column i. Names, nullability and CLR types are read directly. GetOleDbType and
 * GetSqlDbType translate the column's DataType into OLE DB and SQL Server type codes, and
 * GetColumnSize reports a size only for ProviderType 4. Both translations accept the same set of
 * CLR types and throw for any other. A null table gives a Count of zero, but the per-column
 * methods index the table directly.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Transactions;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class FoxProQuerySchema : AnyQuerySchema
    {
        /// <summary>
        /// Public and assignable, so callers can read or replace the schema rows after
        /// construction.
        /// </summary>
        public DataTable dtSchema;
        public FoxProQuerySchema(DataTable dtSchema)
        {
            this.dtSchema = dtSchema;
        }
        /// <summary>
        /// index is the column's ordinal and therefore its row in the schema table; an index past
        /// the last row throws from Rows.
        /// </summary>
        public override string GetColumnName(int index)
        {
            return (dtSchema.Rows[index]["ColumnName"].ToString());
        }

        public override bool GetAllowDBNull(int index)
        {
            return (bool)dtSchema.Rows[index]["AllowDBNull"];
        }

        /// <summary>
        /// Returns the CLR type reported by the provider, the same value the two type mappers test.
        /// </summary>
        public override Type GetColumnType(int index)
        {
            return ((Type)dtSchema.Rows[index]["DataType"]);
        }

        /// <summary>
        /// Tests DataType against a fixed list in order. A string column with ProviderType 4 maps
        /// to Char, and any other string maps to VarChar. TimeSpan becomes Variant, and both float
        /// and double become Double. A type outside the list, such as Guid, throws.
        /// </summary>
        public override OleDbType GetOleDbType(int index)
        {
            DataRow drCol = dtSchema.Rows[index];
            Type DataType = (Type)drCol["DataType"];
            int NumericPrecision = int.Parse(drCol["NumericPrecision"].ToString());
            int NumericScale = int.Parse(drCol["NumericScale"].ToString());
            int ProviderType = (int)drCol["ProviderType"];
            bool IsLong = (bool)drCol["IsLong"];
            bool AllowNulls = (bool)drCol["AllowDBNull"];
            bool IsReadOnly = (bool)drCol["IsReadOnly"];
            bool IsRowVersion = (bool)drCol["IsRowVersion"];
            if (DataType == typeof(System.Int16))
            {
                return (OleDbType.SmallInt);
            }
            if (DataType == typeof(System.Int64))
            {
                return (OleDbType.BigInt);
            }
            if (DataType == typeof(System.Byte[]))
            {
                return (OleDbType.Binary);
            }
            if (DataType == typeof(string))
            {
                if (ProviderType == 4)
                {
                    return (OleDbType.Char);
                }
                return (OleDbType.VarChar);
            }
            if (DataType == typeof(DateTime))
            {
                return (OleDbType.Date);
            }
            if (DataType == typeof(decimal))
            {
                return (OleDbType.Decimal);
            }
            if (DataType == typeof(int))
            {
                return (OleDbType.Integer);
            }
            if (DataType == typeof(TimeSpan))
            {
                return (OleDbType.Variant);
            }
            if (DataType == typeof(double))
            {
                return (OleDbType.Double);
            }
            if (DataType == typeof(float))
            {
                return (OleDbType.Double);
            }
            if (DataType == typeof(bool))
            {
                return (OleDbType.Boolean);
            }
            throw new Exception("Not a supported Data Type.");
        }

        public override int GetColumnSize(int index)
        {
            int ProviderType = int.Parse(dtSchema.Rows[index]["ProviderType"].ToString());
            // A size is reported only for ProviderType 4; -1 means no size is given.
            if (ProviderType == 4)
            {
                return ((int)dtSchema.Rows[index]["ColumnSize"]);
            }
            return (-1);
        }

        /// <summary>
        /// Mirrors GetOleDbType case by case. Strings give Char for ProviderType 4 and VarChar
        /// otherwise. DateTime gives DateTime, TimeSpan gives Time, float and double both give
        /// Float, and bool gives Bit. Other types throw the same exception.
        /// </summary>
        public override SqlDbType GetSqlDbType(int index)
        {
            DataRow drCol = dtSchema.Rows[index];
            Type DataType = (Type)drCol["DataType"];
            int NumericPrecision = int.Parse(drCol["NumericPrecision"].ToString());
            int NumericScale = int.Parse(drCol["NumericScale"].ToString());
            int ProviderType = (int)drCol["ProviderType"];
            bool IsLong = (bool)drCol["IsLong"];
            bool AllowNulls = (bool)drCol["AllowDBNull"];
            bool IsReadOnly = (bool)drCol["IsReadOnly"];
            bool IsRowVersion = (bool)drCol["IsRowVersion"];
            if (DataType == typeof(System.Int16))
            {
                return (SqlDbType.SmallInt);
            }
            if (DataType == typeof(System.Int64))
            {
                return (SqlDbType.BigInt);
            }
            if (DataType == typeof(System.Byte[]))
            {
                return (SqlDbType.Binary);
            }
            if (DataType == typeof(string))
            {
                if (ProviderType == 4)
                {
                    return (SqlDbType.Char);
                }
                return (SqlDbType.VarChar);
            }
            if (DataType == typeof(DateTime))
            {
                return (SqlDbType.DateTime);
            }
            if (DataType == typeof(decimal))
            {
                return (SqlDbType.Decimal);
            }
            if (DataType == typeof(int))
            {
                return (SqlDbType.Int);
            }
            if (DataType == typeof(TimeSpan))
            {
                return (SqlDbType.Time);
            }
            if (DataType == typeof(double))
            {
                return (SqlDbType.Float);
            }
            if (DataType == typeof(float))
            {
                return (SqlDbType.Float);
            }
            if (DataType == typeof(bool))
            {
                return (SqlDbType.Bit);
            }
            throw new Exception("Not a supported Data Type.");
        }

        public override int Count
        {
            get { return dtSchema == null ? 0 : dtSchema.Rows.Count; }
        }

    }
}
