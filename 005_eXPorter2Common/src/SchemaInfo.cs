/*
 * Wraps an ordered list of SchemaColumnInfo and reads single column attributes by zero-based
 * position, so callers can walk columns 0..Count-1 without touching the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace eXPorter2Common
{
	[Serializable]
	public class SchemaInfo
	{
		public List<SchemaColumnInfo> columns;

		public SchemaInfo(List<SchemaColumnInfo> columns)
		{
			// Keeps the caller's list reference, so later changes to that list show through every
			// accessor.
			this.columns = columns;
		}

		public bool GetAllowDBNull(int colIndex)
		{
			// Each Get method indexes the list directly. An index outside 0..Count-1 throws
			// ArgumentOutOfRangeException.
			return this.columns[colIndex].allowDbNull;
		}

		public System.Data.OleDb.OleDbType GetOleDbType(int colIndex)
		{
			return this.columns[colIndex].oleDbType;
		}

		public System.Data.SqlDbType GetSqlDbType(int colIndex)
		{
			return this.columns[colIndex].sqlDbType;
		}

		public int Count
		{
			get
			{
				return this.columns.Count;
			}
		}

		public string GetColumnName(int colIndex)
		{
			return this.columns[colIndex].name;
		}

		public Type GetColumnType(int colIndex)
		{
			return this.columns[colIndex].type;
		}

		public int GetColumnSize(int colIndex)
		{
			return this.columns[colIndex].size;
		}

		public bool GetColumnIsArtificial(int colIndex)
		{
			return this.columns[colIndex].isArtificial;
		}

		public bool GetColumnIsIdentity(int colIndex)
		{
			return this.columns[colIndex].isIdentity;
		}
	}
}
