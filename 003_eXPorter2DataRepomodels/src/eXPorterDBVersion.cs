/*
 * Maps dbo.eXPorterDBVersion, with a Version and a FirstVersion string column, for reading through
 * LINQ to SQL. It declares no primary key and raises no change notifications, so its setters only
 * store values.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eXPorterDBVersion")]
	public class eXPorterDBVersion
	{
		private string _Version;
		
		private string _FirstVersion;

		// ========================== Constructors
		#region Constructors

		public eXPorterDBVersion()
		{
		}
		#endregion Constructors

		// ================== Column Mapped Properties
		#region VersionColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Version", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Version
		{
			get
			{
				return this._Version;
			}
			// Without an IsPrimaryKey column, LINQ to SQL refuses inserts, updates and deletes on
			// this table, so rows can only be read through the DataContext.
			set
			{
				if ((this._Version != value))
				{
					this._Version = value;
				}
			}
		}
		#endregion

		#region FirstVersionColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstVersion", DbType="VarChar(50)")]
		public string FirstVersion
		{
			get
			{
				return this._FirstVersion;
			}
			set
			{
				if ((this._FirstVersion != value))
				{
					this._FirstVersion = value;
				}
			}
		}
		#endregion
	}
}
