/*
 * Describes one table column by its name, OLE DB type, SQL Server type, .NET type, size,
 * nullability and two flags. All properties have private setters, so the values are fixed once the
 * constructor has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace eXPorter2Common
{
	[Serializable]
	public class SchemaColumnInfo
	{
		public string name
		{
			 get;
			 private set;
		 }

		public System.Data.OleDb.OleDbType oleDbType
		{
			 get;
			 private set;
		 }

		public System.Data.SqlDbType sqlDbType
		{
			 get;
			 private set;
		 }

		public Type type
		{
			get;
			private set;
		}

		public int size
		{
			get;
			private set;
		}

		public bool allowDbNull
		{
			get;
			private set;
		}

		public bool isArtificial // column does not exist in user's table; it is computed/generated from some other column, or points to some other column
		{
			get;
			private set;
		}

		public bool isIdentity
		{
			get;
			private set;
		}


		/// <summary>
		/// Short form for ordinary columns: it forwards to the full constructor with isArtificial
		/// and isIdentity both false.
		/// </summary>
		public SchemaColumnInfo(string name, System.Data.OleDb.OleDbType oleDbType, System.Data.SqlDbType sqlDbType, Type type, int size, bool allowDbNull)
			: this(name, oleDbType, sqlDbType, type, size, allowDbNull, false, false)
		{
		}

		/// <summary>
		/// Copies each argument as given with no checks, so a null name or a negative size passes
		/// through unchanged.
		/// </summary>
		public SchemaColumnInfo(string name, System.Data.OleDb.OleDbType oleDbType, System.Data.SqlDbType sqlDbType, Type type, int size, bool allowDbNull, bool isArtificial, bool isIdentity)
		{
			this.name = name;
			this.oleDbType = oleDbType; 
			this.sqlDbType = sqlDbType;
			this.type = type;
			this.size = size;
			this.allowDbNull = allowDbNull;
			this.isArtificial = isArtificial;
			this.isIdentity = isIdentity;
		}
	}
}
