/*
 * Maps the exporter2 database for LINQ to SQL and exposes one table, dbo.UserRole, as UserRole
 * objects. ExporterDbDataContext hands a connection and a shared AttributeMappingSource to
 * DataContext, which reads the Table and Column attributes on UserRole to build its queries and
 * updates. UserRole setters raise PropertyChanging before a real change and PropertyChanged after
 * it, which DataContext change tracking uses to know which rows to update on SubmitChanges.
 */
namespace eXPorter2DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="exporter2")]
	public class ExporterDbDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Uses the exporter2ConnectionString2 application setting. The other constructors take a
		/// connection string or an IDbConnection directly.
		/// </summary>
		public ExporterDbDataContext() : 
				base(global::eXPorter2DataAccess.Properties.Settings.Default.exporter2ConnectionString2, mappingSource)
		{
		}
		
		public ExporterDbDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public ExporterDbDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public ExporterDbDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public ExporterDbDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// LINQ queries written against this table run as SQL only when they are enumerated.
		/// </summary>
		public System.Data.Linq.Table<UserRole> UserRoles
		{
			get
			{
				return this.GetTable<UserRole>();
			}
		}
	}
    #region Start Table Types
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserRole")]
	public class UserRole : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging events never say
		/// which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _RoleName;
		
		private bool _IsDefault;
		
		public UserRole()
		{
		}
		
		/// <summary>
		/// RoleName is the primary key, which DataContext uses to identify the row when it updates
		/// or deletes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RoleName
		{
			get
			{
				return this._RoleName;
			}
			set
			{
				// Assigning an equal value raises no events, so the row is not marked as changed.
				if ((this._RoleName != value))
				{
					this.SendPropertyChanging();
					this._RoleName = value;
					this.SendPropertyChanged("RoleName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefault", DbType="Bit NOT NULL")]
		public bool IsDefault
		{
			get
			{
				return this._IsDefault;
			}
			set
			{
				if ((this._IsDefault != value))
				{
					this.SendPropertyChanging();
					this._IsDefault = value;
					this.SendPropertyChanged("IsDefault");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
    #endregion
}
#pragma warning restore 1591
