/*
 * Describes the columns of a query result by index, from 0 to Count - 1. Subclasses report each
 * column's name, nullability, CLR type, OLE DB and SQL Server types and size, and GetSchemaInfo
 * gathers these into one SchemaInfo in column order. The protected helper lets an OLE DB-based
 * subclass derive an OleDbType from a row of the reader's schema table. It checks the CLR DataType
 * first and uses the numeric ProviderType code to choose among types that share a CLR type.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using eXPorter2Common;
using System.Data;

namespace eXPorter2DataSources
{
    public abstract class AnyQuerySchema
    {
        public abstract string GetColumnName(int index);
        public abstract bool GetAllowDBNull(int index);
        public abstract Type GetColumnType(int index);
        public abstract int Count { get;}
        public abstract OleDbType GetOleDbType(int index);
        public abstract System.Data.SqlDbType GetSqlDbType(int index);
        public abstract int GetColumnSize(int index);

        /// <summary>
        /// dr must carry a Type in DataType and a numeric ProviderType. A DBNull DataType fails the
        /// cast, and because ProviderType is parsed before any check, a non-numeric value throws
        /// even for types that never consult it.
        /// </summary>
        protected OleDbType GetOleDbTypeFromOleDbQuerySchema(
            DataRow dr)
        {
            Type type = (Type)dr["DataType"];
            int providerType = int.Parse(dr["ProviderType"].ToString());
            if (type == typeof(Int16))
            {
                return OleDbType.SmallInt;
            }
            if (type == typeof(Int64))
            {
                return OleDbType.BigInt;
            }
            // byte[] and string return only for the provider codes listed; any other code leaves
            // this if-else chain without reaching the later type checks and ends at the exception
            // below.
            if (type == typeof(byte[]))
            {
                if (providerType == 128)
                {
                    return OleDbType.Binary;
                }
                if (providerType == 204)
                {
                    return OleDbType.VarBinary;
                }
                if (providerType == 205)
                {
                    return OleDbType.LongVarBinary;
                }
            }
            else if (type == typeof(bool))
            {
                return OleDbType.Boolean;
            }
            else if (type == typeof(string))
            {
                if (providerType == 129)
                {
                    return OleDbType.Char;
                }
                if (providerType == 130)
                {
                    return OleDbType.WChar;
                }
                // Two different provider codes both map to VarWChar.
                if (providerType == 203)
                {
                    return OleDbType.VarWChar;
                }
                if (providerType == 202)
                {
                    return OleDbType.VarWChar;
                }
                if (providerType == 201)
                {
                    return OleDbType.LongVarChar;
                }
                if (providerType == 200)
                {
                    return OleDbType.VarChar;
                }
            }
            else
            {
                if (type == typeof(DateTime))
                {
                    return OleDbType.DBTimeStamp;
                }
                // decimal becomes Currency only for provider code 6 and Decimal otherwise.
                if (type == typeof(decimal))
                {
                    if (providerType == 6)
                    {
                        return OleDbType.Currency;
                    }
                    return OleDbType.Decimal;
                }
                if (type == typeof(double))
                {
                    return OleDbType.Double;
                }
                if (type == typeof(int))
                {
                    return OleDbType.Integer;
                }
                if (type == typeof(float))
                {
                    return OleDbType.Single;
                }
                if (type == typeof(object))
                {
                    return OleDbType.Variant;
                }
                if (type == typeof(byte))
                {
                    return OleDbType.UnsignedTinyInt;
                }
                if (type == typeof(Guid))
                {
                    return OleDbType.Guid;
                }
                // TimeSpan has no OleDbType of its own here and is reported as Variant, like
                // object.
                if (type == typeof(TimeSpan))
                {
                    return OleDbType.Variant;
                }
            }
            // Reached both for unlisted CLR types and for unlisted provider codes under byte[] or
            // string; it throws a plain Exception.
            throw new Exception("Not a supported Data Type.");
        }


        /// <summary>
        /// Reads Count on every pass and calls the six per-column getters once per index; an empty
        /// schema gives a SchemaInfo with an empty list.
        /// </summary>
        public SchemaInfo GetSchemaInfo()
        {
            List<SchemaColumnInfo> list = new List<SchemaColumnInfo>();
            for (int i = 0; i < Count; i++)
            {
                list.Add(new SchemaColumnInfo(
                    GetColumnName(i), 
                    GetOleDbType(i), 
                    GetSqlDbType(i),
                    GetColumnType(i),
                    GetColumnSize(i),
                    GetAllowDBNull(i)
                    ));
            }
            return new SchemaInfo(list);
        }
    }
}
